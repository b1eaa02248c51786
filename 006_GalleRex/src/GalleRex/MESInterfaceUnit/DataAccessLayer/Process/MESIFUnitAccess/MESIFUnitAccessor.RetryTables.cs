/*
 * Holds static lookup tables, built once for the type and shared by every MESIFUnitAccessor, that
 * sort the outcomes of unit requests. JudgeRetryConnect and JudgeReconnectExecRequest map a
 * UnitManageClientError to an AsyncStatus. The first gives RETRY for the socket errors,
 * UNIT_NOT_CONNECT and UNIT_NOT_DECIDE_FINISH, and ERROR_COMPLETED for the rest. The second gives
 * RECONNECT for invalid parameter, open, send timeout, send fail and NOT_ENOUGH_FILESIZE. The same
 * error can differ by table: UNITERROR_OPEN is ERROR_COMPLETED in the first but RECONNECT in the
 * second. Errors missing from a table make indexer lookups throw KeyNotFoundException.
 */
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using static GalleRex.MESInterfaceUnit.DataAccessLayer.Values.CM;
namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    internal partial class MESIFUnitAccessor
    {
        #region retry handle

        //trueの場合、非同期リトライコネクトを行う判断をする
        static Dictionary<UnitManageClientError, MESIFUnitAccessor.AsyncStatus> JudgeRetryConnect = new Dictionary<UnitManageClientError, MESIFUnitAccessor.AsyncStatus>() 
        {
            { UnitManageClientError.UNITERROR_INVALID_PARAMETTER, MESIFUnitAccessor.AsyncStatus.ERROR_COMPLETED},
            { UnitManageClientError.UNITERROR_OPEN, MESIFUnitAccessor.AsyncStatus.ERROR_COMPLETED},
            { UnitManageClientError.UNITERROR_OIDTABLE_UNDEFINED, MESIFUnitAccessor.AsyncStatus.ERROR_COMPLETED},
            
            { UnitManageClientError.UNITERROR_NODEID_ANALYSIS_FAIL, MESIFUnitAccessor.AsyncStatus.ERROR_COMPLETED},
            
            { UnitManageClientError.UNITERROR_UNIT_NOT_CONNECT, MESIFUnitAccessor.AsyncStatus.RETRY},
            { UnitManageClientError.UNITERROR_UNIT_NOT_DECIDE_FINISH, MESIFUnitAccessor.AsyncStatus.RETRY},
            { UnitManageClientError.UNITERROR_SOCKET_SEND_FAIL, MESIFUnitAccessor.AsyncStatus.RETRY},
            { UnitManageClientError.UNITERROR_SOCKET_RECEIVE_FAIL, MESIFUnitAccessor.AsyncStatus.RETRY},
            { UnitManageClientError.UNITERROR_SOCKET_SELECT_FAIL, MESIFUnitAccessor.AsyncStatus.RETRY},
            { UnitManageClientError.UNITERROR_SOCKET_IOCTL_FAIL, MESIFUnitAccessor.AsyncStatus.RETRY},
            { UnitManageClientError.UNITERROR_SOCKET_SENDTIMEOUT, MESIFUnitAccessor.AsyncStatus.RETRY},

            
            { UnitManageClientError.UNITERROR_CONNECTED_BUT_AFTER,MESIFUnitAccessor.AsyncStatus.ERROR_COMPLETED},

            
            { UnitManageClientError.UNITERROR_NOT_IP_ADDRESS, MESIFUnitAccessor.AsyncStatus.ERROR_COMPLETED},

            { UnitManageClientError.UNITERROR_CAN_NOT_RESET, MESIFUnitAccessor.AsyncStatus.ERROR_COMPLETED},
        };

        //trueの場合、非同期RetryConnect →非同期Resetを実行することを判断する
        static Dictionary<UnitManageClientError, MESIFUnitAccessor.AsyncStatus> JudgeReconnectExecRequest = new Dictionary<UnitManageClientError, MESIFUnitAccessor.AsyncStatus>() 
        {

            { UnitManageClientError.UNITERROR_INVALID_PARAMETTER, MESIFUnitAccessor.AsyncStatus.RECONNECT},
            { UnitManageClientError.UNITERROR_OPEN, MESIFUnitAccessor.AsyncStatus.RECONNECT},
            { UnitManageClientError.UNITERROR_SOCKET_SENDTIMEOUT, MESIFUnitAccessor.AsyncStatus.RECONNECT},
            { UnitManageClientError.UNITERROR_SEND_FAIL, MESIFUnitAccessor.AsyncStatus.RECONNECT},
            { UnitManageClientError.UNITERROR_NOT_ENOUGH_FILESIZE, MESIFUnitAccessor.AsyncStatus.RECONNECT},
            
            
            { UnitManageClientError.UNITERROR_INVALID_ANSWER, MESIFUnitAccessor.AsyncStatus.ERROR_COMPLETED},
            { UnitManageClientError.UNITERROR_PROJECT_IS_WRONG, MESIFUnitAccessor.AsyncStatus.ERROR_COMPLETED},
            
            { UnitManageClientError.UNITERROR_PROGRESS_ERROR, MESIFUnitAccessor.AsyncStatus.ERROR_COMPLETED},
            
            { UnitManageClientError.UNITERROR_ROWSIZE_LARGE, MESIFUnitAccessor.AsyncStatus.ERROR_COMPLETED},

            { UnitManageClientError.UNITERROR_NO_SD, MESIFUnitAccessor.AsyncStatus.ERROR_COMPLETED},
            
            
            { UnitManageClientError.NG_MESSAGE_SEND_BUSY, MESIFUnitAccessor.AsyncStatus.ERROR_COMPLETED},
            
            
            { UnitManageClientError.UNITERROR_BAD_FORMAT_LIST, MESIFUnitAccessor.AsyncStatus.ERROR_COMPLETED},
            
            { UnitManageClientError.UNITERROR_ANALYZE_DISPLAYINFO, MESIFUnitAccessor.AsyncStatus.ERROR_COMPLETED},
            
            { UnitManageClientError.WARN_PROJECT_VERIFICATION_FAIL, MESIFUnitAccessor.AsyncStatus.ERROR_COMPLETED},

            { UnitManageClientError.UNITERROR_CONNECTED_BUT_AFTER,MESIFUnitAccessor.AsyncStatus.ERROR_COMPLETED},

            { UnitManageClientError.UNITERROR_NOT_IP_ADDRESS, MESIFUnitAccessor.AsyncStatus.ERROR_COMPLETED},

            { UnitManageClientError.UNITERROR_CAN_NOT_RESET, MESIFUnitAccessor.AsyncStatus.ERROR_COMPLETED},
        };

        #endregion
        /// <summary>
        /// Holds one boolean per IfID, read by key. It is false for UNIT_ACCESS_START and
        /// UNIT_ACCESS_FINISH, for both verify IDs and for RALLEVIK_COMMUTEST_DEVICE. It is also
        /// false for the DO step of most READY/DO/FINISH sequences: the error, event, fail and
        /// oneshot log reads, the tool project read, the all-project write, the driver install and
        /// the licence registration. Everything else is true. Two sequences break the pattern:
        /// WRITE_ONESHOT_PROJ_DO and READ_DISPINFO_DO are true while READ_DISPINFO_FINISH is false.
        /// COMMUTEST_DEVICE and COMMUTEST_SERVER have no entry, so an indexer lookup for them
        /// throws KeyNotFoundException.
        /// </summary>
        static Dictionary<IfID, bool> IfID2RECONNECT = new Dictionary<IfID, bool>()
        {
            { IfID.UNIT_ACCESS_START, false},
            { IfID.UNIT_ACCESS_FINISH, false},
            { IfID.UNIT_CONTROL_STOP, true},
            { IfID.UNIT_CONTROL_START, true},
            { IfID.UNIT_CONTROL_UPDATE, true},
            { IfID.GET_UNIT_DIAGNOSIS, true},
            { IfID.GET_UPDATE_STATUS, true},
            { IfID.GET_SERVER_DIAGNOSIS, true},
            { IfID.GET_DEVICE_DIAGNOSIS, true},
            { IfID.GET_DBBUF_DIAGNOSIS, true},
            { IfID.GET_SDCARD_DIAGNOSIS, true},
            { IfID.CLEAR_UNIT_ERROR, true},
            { IfID.CLEAR_ERROR_LOG, true},
            { IfID.CLEAR_EVENT_LOG, true},
            { IfID.GET_TEST_SETTING, true},
            { IfID.CHANGE_TEST_SETTING, true},
            { IfID.DBBUF_OPERATION_RESEND, true},
            { IfID.DBBUF_OPERATION_STOP, true},
            { IfID.DBBUF_OPERATION_CLEAR, true},
            { IfID.SDCARD_OPERATION, true},
            { IfID.GET_SERVER_PERFORMANCE, true},
            { IfID.GET_DEVICE_PERFORMANCE, true},
            { IfID.GET_TRIG_PERFORMANCE, true},
            { IfID.CLEAR_PEAK_DBBUF, true},
            { IfID.CLEAR_PEAK_SERVER, true},
            { IfID.CLEAR_PEAK_DEVICE, true},
            { IfID.CLEAR_PEAK_TRGBUF, true},
            { IfID.READ_ERROR_LOG_READY, true},
            { IfID.READ_ERROR_LOG_DO, false},
            { IfID.READ_ERROR_LOG_FINISH, true},
            { IfID.READ_EVENT_LOG_READY, true},
            { IfID.READ_EVENT_LOG_DO, false},
            { IfID.READ_EVENT_LOG_FINISH, true},
            { IfID.READ_TOOL_PROJ_READY, true},
            { IfID.READ_TOOL_PROJ_DO, false},
            { IfID.READ_TOOL_PROJ_FINISH, true},
            { IfID.WRITE_ALL_PROJ_READY, true},
            { IfID.WRITE_ALL_PROJ_DO, false},
            { IfID.WRITE_ALL_PROJ_FINISH, true},
            { IfID.VERIFY_PROJECT_DO, false},
            { IfID.VERIFY_FOR_CONNECT, false},
            { IfID.WRITE_ONESHOT_PROJ_READY, true},
            { IfID.WRITE_ONESHOT_PROJ_DO, true},
            { IfID.WRITE_ONESHOT_PROJ_FINISH, true},
            { IfID.ONESHOT_EXEC, true},
            { IfID.READ_ONESHOT_LOG_READY, true},
            { IfID.READ_ONESHOT_LOG_DO, false},
            { IfID.READ_ONESHOT_LOG_FINISH, true},
            { IfID.READ_DISPINFO_READY, true},
            { IfID.READ_DISPINFO_DO, true},
            { IfID.READ_DISPINFO_FINISH, false},
            { IfID.GET_PROGRESS_INFO, true},
            { IfID.CANCEL_REQUEST, true},
            { IfID.GET_DB_TABLE_INFO, true},
            { IfID.GET_DB_FIELD_INFO, true},
            { IfID.GET_DB_PROCEDURE_INFO, true},
            { IfID.GET_DB_PROCPARAM_INFO, true},
            { IfID.READ_FAIL_LOG_READY, true},
            { IfID.READ_FAIL_LOG_DO, false},
            { IfID.READ_FAIL_LOG_FINISH, true},
            { IfID.CLEAR_FAIL_LOG, true},
            { IfID.FWUPDATE_INFO, true},
            { IfID.FWUPDATE_PROHIBITION, true},
            { IfID.FWUPDATE_RELEASE, true},
            { IfID.RALLEVIK_INSTALL_READY, true},
            { IfID.RALLEVIK_INSTALL_DO, false},
            { IfID.RALLEVIK_INSTALL_FINISH, true},
            { IfID.RALLEVIK_REGISTLICENSE_READY, true},
            { IfID.RALLEVIK_REGISTLICENSE_DO, false},
            { IfID.RALLEVIK_REGISTLICENSE_FINISH, true},
            { IfID.RALLEVIK_UNINSTALL, true},
            { IfID.RALLEVIK_DELETELICENSE, true},
            { IfID.RALLEVIK_GETINFO, true},
            { IfID.RALLEVIK_TEMPREGIST, true},
            { IfID.RALLEVIK_GETTIME, true},
            { IfID.RALLEVIK_COMMUTEST_DEVICE, false},
        };

        /// <summary>
        /// Maps each IfID to its ERR_MU codes, and every list holds exactly one code. All steps of
        /// one sequence share a code, so READ_TOOL_PROJ_READY, READ_TOOL_PROJ_DO and
        /// READ_TOOL_PROJ_FINISH all give UNIT_STATUS_SDCARD_FORMATTING_READ_PROJ.
        /// UNIT_ACCESS_START, UNIT_ACCESS_FINISH, GET_UNIT_DIAGNOSIS, CLEAR_UNIT_ERROR,
        /// GET_SDCARD_DIAGNOSIS and GET_PROGRESS_INFO all give UNIT_STATUS_OTHER. CANCEL_REQUEST,
        /// RALLEVIK_GETINFO and RALLEVIK_GETTIME have no entry. The lists are static and mutable,
        /// so changing a returned list changes it for every accessor and every later lookup.
        /// </summary>
        static Dictionary<IfID, List<ERR_MU>> IfID2ERRORMU = new Dictionary<IfID, List<ERR_MU>>()
        {
            { IfID.READ_TOOL_PROJ_READY, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_READ_PROJ}},
            { IfID.READ_TOOL_PROJ_DO, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_READ_PROJ}},
            { IfID.READ_TOOL_PROJ_FINISH, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_READ_PROJ}},

            { IfID.WRITE_ALL_PROJ_READY, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_WRITE_PROJ}},
            { IfID.WRITE_ALL_PROJ_DO, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_WRITE_PROJ}},
            { IfID.WRITE_ALL_PROJ_FINISH, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_WRITE_PROJ}},

            { IfID.VERIFY_PROJECT_DO, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_VERIFY_PROJ}},
            { IfID.VERIFY_FOR_CONNECT, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_VERIFY_PROJ}},
                       
            { IfID.GET_UNIT_DIAGNOSIS, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_OTHER}},

            { IfID.UNIT_CONTROL_STOP, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_STOP}},
            { IfID.UNIT_CONTROL_START, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_START}},
            { IfID.UNIT_CONTROL_UPDATE, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_UPDATE}},
            { IfID.GET_UPDATE_STATUS, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_UPDATE}},
            { IfID.CLEAR_UNIT_ERROR, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_OTHER}},
            
            { IfID.READ_ERROR_LOG_READY, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_ERRORLOG}},
            { IfID.READ_ERROR_LOG_DO, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_ERRORLOG}},
            { IfID.READ_ERROR_LOG_FINISH, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_ERRORLOG}},
            { IfID.CLEAR_ERROR_LOG, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_CLEAR_ERRORLOG}},
            
            { IfID.READ_EVENT_LOG_READY, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_EVENTLOG}},
            { IfID.READ_EVENT_LOG_DO, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_EVENTLOG}},
            { IfID.READ_EVENT_LOG_FINISH, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_EVENTLOG}},
            { IfID.CLEAR_EVENT_LOG, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_CLEAR_EVENTLOG}},

            { IfID.GET_DEVICE_PERFORMANCE, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_DEVICE_PERF}},
            { IfID.CLEAR_PEAK_DEVICE, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_CLEAR_DEVICE_PEAK}},
            { IfID.GET_SERVER_PERFORMANCE, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_SERVER_PERF}},
            { IfID.CLEAR_PEAK_SERVER, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_CLEAR_SERVER_PEAK}},
            { IfID.CHANGE_TEST_SETTING, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_CHANGE_TEST_SETTING}},
            { IfID.GET_TEST_SETTING, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_TEST_SETTING}},
            { IfID.GET_SERVER_DIAGNOSIS, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_SERVER_DIAGNOSIS}},
            { IfID.GET_DEVICE_DIAGNOSIS, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_DEVICE_DIAGNOSIS}},
            { IfID.GET_DBBUF_DIAGNOSIS, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_DBBUF_DIAGNOSIS}},
            { IfID.DBBUF_OPERATION_RESEND, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_RESEND_DBBUF}},
            { IfID.DBBUF_OPERATION_STOP, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_STOP_DBBUF}},
            { IfID.DBBUF_OPERATION_CLEAR, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_CLEAR_DBBUF}},
            { IfID.CLEAR_PEAK_DBBUF, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_CLEAR_PEAK_DBBUF}},
            { IfID.GET_TRIG_PERFORMANCE, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_TRIG_PREF}},
            { IfID.CLEAR_PEAK_TRGBUF, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_CLEAR_PEAK_TRGBUF}},
            { IfID.GET_SDCARD_DIAGNOSIS, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_OTHER}},
            { IfID.SDCARD_OPERATION, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_SDCARD_OPERATION}},

            { IfID.UNIT_ACCESS_START, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_OTHER}},
            { IfID.UNIT_ACCESS_FINISH, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_OTHER}},
            { IfID.GET_PROGRESS_INFO, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_OTHER}},
            
            { IfID.READ_DISPINFO_READY, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_DISPINFO}},
            { IfID.READ_DISPINFO_DO, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_DISPINFO}},
            { IfID.READ_DISPINFO_FINISH, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_DISPINFO}},

            { IfID.WRITE_ONESHOT_PROJ_READY, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_ONESHOT}},
            { IfID.WRITE_ONESHOT_PROJ_DO, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_ONESHOT}},
            { IfID.WRITE_ONESHOT_PROJ_FINISH, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_ONESHOT}},
            
            { IfID.ONESHOT_EXEC, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_ONESHOT}},

            { IfID.READ_ONESHOT_LOG_READY, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_ONESHOT}},
            { IfID.READ_ONESHOT_LOG_DO, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_ONESHOT}},
            { IfID.READ_ONESHOT_LOG_FINISH, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_ONESHOT}},
            
            { IfID.COMMUTEST_DEVICE, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_COMMUTESTDEV}},
            { IfID.COMMUTEST_SERVER, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_COMMUTESTSRV}},
            
            { IfID.GET_DB_TABLE_INFO, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_DB_TABLE_INFO}},
            { IfID.GET_DB_FIELD_INFO, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_DB_FIELD_INFO}},
            { IfID.GET_DB_PROCEDURE_INFO, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_DB_PROCEDURE_INFO}},
            { IfID.GET_DB_PROCPARAM_INFO, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_DB_PROCPARAM_INFO}},
	    
            { IfID.FWUPDATE_INFO, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_FWUPDATE_INFO}},
            { IfID.FWUPDATE_PROHIBITION, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_FWUPDATE_PROHIBITION}},
            { IfID.FWUPDATE_RELEASE, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_FWUPDATE_RELEASE}},
            
            { IfID.READ_FAIL_LOG_READY, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_FAILLOG}},
            { IfID.READ_FAIL_LOG_DO, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_FAILLOG}},
            { IfID.READ_FAIL_LOG_FINISH, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_GET_FAILLOG}},
            { IfID.CLEAR_FAIL_LOG, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_CLEAR_FAILLOG}},

            { IfID.RALLEVIK_INSTALL_READY, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_RALLEVIK_INSTALL}},
            { IfID.RALLEVIK_INSTALL_DO, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_RALLEVIK_INSTALL}},
            { IfID.RALLEVIK_INSTALL_FINISH, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_RALLEVIK_INSTALL}},
            
            { IfID.RALLEVIK_UNINSTALL, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_RALLEVIK_UNINSTALL}},
            
            { IfID.RALLEVIK_REGISTLICENSE_READY, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_RALLEVIK_REGISTLICENSE}},
            { IfID.RALLEVIK_REGISTLICENSE_DO, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_RALLEVIK_REGISTLICENSE}},
            { IfID.RALLEVIK_REGISTLICENSE_FINISH, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_RALLEVIK_REGISTLICENSE}},
            
            { IfID.RALLEVIK_DELETELICENSE, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_RALLEVIK_DELETELICENSE}},
            { IfID.RALLEVIK_TEMPREGIST, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_RALLEVIK_TEMPREGIST}},
            { IfID.RALLEVIK_COMMUTEST_DEVICE, new List<ERR_MU>(){ERR_MU.UNIT_STATUS_SDCARD_FORMATTING_RALLEVIK_COMMTEST}},
          	
        };
        
    }
}
