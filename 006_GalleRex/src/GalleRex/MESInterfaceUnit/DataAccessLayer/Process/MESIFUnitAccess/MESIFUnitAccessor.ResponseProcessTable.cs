/*
 * Builds the table that picks, for each interface ID, the delegate that handles the unit's reply
 * to that request. It sits alongside the progress table built by InitializeProgressProcess. Most
 * IDs fall to the generic ResponseProcess, while some get a dedicated handler and related steps
 * share one: all READY, DO and FINISH steps of the error, event and fail log reads go to
 * ResponseProcessGetHistory. The two tables do not pair up one to one. DBBUF_OPERATION_RESEND has
 * ResponseProcessDBBufOperation here but ProgressProcess there, and RALLEVIK_GETINFO has an entry
 * only here.
 */
using System.Collections.Generic;
using System.Diagnostics;

using GalleRex.MESInterfaceUnit.CommonLayer;
using System.Net.Sockets;

using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;


namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// MESIFユニットアクセスクラス
    /// </summary>
    internal partial class MESIFUnitAccessor
    {
        /// <summary>
        /// 応答処理funcを格納するdictionary
        /// </summary>
        private Dictionary<IfID, DelegateResponseProcess> InitializeResponseProcess()
        {
            // Each key may appear only once, because the collection initializer calls Add: a
            // repeated IfID throws ArgumentException each time this method runs. An IfID left out
            // has no handler, so an indexer lookup throws KeyNotFoundException and TryGetValue
            // returns false. For example, COMMUTEST_DEVICE yields ResponseProcessCommuTestDev and
            // COMMUTEST_SERVER yields ResponseProcessCommuTestSrv, although both share
            // ProgressProcessCommuTest in the progress table. RALLEVIK_UNINSTALL,
            // RALLEVIK_DELETELICENSE and RALLEVIK_TEMPREGIST all yield ResponseProcessRallevik.
            Dictionary<IfID, DelegateResponseProcess> responseProcess = new Dictionary<IfID, DelegateResponseProcess>()
            {
                {IfID.UNIT_ACCESS_START, new DelegateResponseProcess(ResponseProcessAuthentication)},
                {IfID.UNIT_ACCESS_FINISH, new DelegateResponseProcess(ResponseProcess)},
                {IfID.UNIT_CONTROL_STOP, new DelegateResponseProcess(ResponseProcessUnitControl)},
                {IfID.UNIT_CONTROL_START, new DelegateResponseProcess(ResponseProcessUnitControl)},
                {IfID.UNIT_CONTROL_UPDATE, new DelegateResponseProcess(ResponseProcessUnitUpdate)},
                {IfID.GET_UNIT_DIAGNOSIS, new DelegateResponseProcess(ResponseProcess)},
                {IfID.GET_SERVER_DIAGNOSIS, new DelegateResponseProcess(ResponseProcess)},
                {IfID.GET_UPDATE_STATUS, new DelegateResponseProcess(ResponseProcess)},
                {IfID.GET_DEVICE_DIAGNOSIS, new DelegateResponseProcess(ResponseProcess)},
                {IfID.GET_DBBUF_DIAGNOSIS, new DelegateResponseProcess(ResponseProcess)},
                {IfID.GET_SDCARD_DIAGNOSIS, new DelegateResponseProcess(ResponseProcess)},
                {IfID.CLEAR_UNIT_ERROR, new DelegateResponseProcess(ResponseProcess)},   // 2015/01/13 MES自動化対応
                {IfID.CLEAR_ERROR_LOG, new DelegateResponseProcess(ResponseProcess)},
                {IfID.CLEAR_EVENT_LOG, new DelegateResponseProcess(ResponseProcess)},
                {IfID.GET_TEST_SETTING, new DelegateResponseProcess(ResponseProcess)},
                {IfID.CHANGE_TEST_SETTING, new DelegateResponseProcess(ResponseProcess)},
                {IfID.DBBUF_OPERATION_RESEND, new DelegateResponseProcess(ResponseProcessDBBufOperation)},
                {IfID.DBBUF_OPERATION_STOP, new DelegateResponseProcess(ResponseProcessDBBufOperation)},
                {IfID.DBBUF_OPERATION_CLEAR, new DelegateResponseProcess(ResponseProcessDBBufClear)},
                {IfID.SDCARD_OPERATION, new DelegateResponseProcess(ResponseProcessSDCardFormat)},
                {IfID.GET_SERVER_PERFORMANCE, new DelegateResponseProcess(ResponseProcess)},
                {IfID.GET_DEVICE_PERFORMANCE, new DelegateResponseProcess(ResponseProcess)},
                {IfID.GET_TRIG_PERFORMANCE, new DelegateResponseProcess(ResponseProcess)},
                {IfID.CLEAR_PEAK_DBBUF, new DelegateResponseProcess(ResponseProcess)},
                {IfID.CLEAR_PEAK_SERVER, new DelegateResponseProcess(ResponseProcess)},
                {IfID.CLEAR_PEAK_DEVICE, new DelegateResponseProcess(ResponseProcess)},
                {IfID.CLEAR_PEAK_TRGBUF, new DelegateResponseProcess(ResponseProcess)},
                {IfID.READ_ERROR_LOG_READY, new DelegateResponseProcess(ResponseProcessGetHistory)},
                {IfID.READ_ERROR_LOG_DO, new DelegateResponseProcess(ResponseProcessGetHistory)},
                {IfID.READ_ERROR_LOG_FINISH, new DelegateResponseProcess(ResponseProcessGetHistory)},
                {IfID.READ_EVENT_LOG_READY, new DelegateResponseProcess(ResponseProcessGetHistory)},
                {IfID.READ_EVENT_LOG_DO, new DelegateResponseProcess(ResponseProcessGetHistory)},
                {IfID.READ_EVENT_LOG_FINISH, new DelegateResponseProcess(ResponseProcessGetHistory)},
                {IfID.READ_TOOL_PROJ_READY, new DelegateResponseProcess(ResponseProcess)},
                {IfID.READ_TOOL_PROJ_DO, new DelegateResponseProcess(ResponseProcess)},
                {IfID.READ_TOOL_PROJ_FINISH, new DelegateResponseProcess(ResponseProcess)},
                {IfID.WRITE_ALL_PROJ_READY, new DelegateResponseProcess(ResponseProcess)},
                {IfID.WRITE_ALL_PROJ_DO, new DelegateResponseProcess(ResponseProcess)},
                {IfID.WRITE_ALL_PROJ_FINISH, new DelegateResponseProcess(ResponseProcess)},
                {IfID.VERIFY_PROJECT_DO, new DelegateResponseProcess(ResponseProcess)},   // 2015/01/13 MES自動化対応
                {IfID.VERIFY_FOR_CONNECT, new DelegateResponseProcess(ResponseProcessVerifyConnect)},   // 2015/01/13 MES自動化対応
                {IfID.WRITE_ONESHOT_PROJ_READY, new DelegateResponseProcess(ResponseProcess)},
                {IfID.WRITE_ONESHOT_PROJ_DO, new DelegateResponseProcess(ResponseProcess)},
                {IfID.WRITE_ONESHOT_PROJ_FINISH, new DelegateResponseProcess(ResponseProcess)},
                {IfID.ONESHOT_EXEC, new DelegateResponseProcess(ResponseProcessOneshotExec)},
                {IfID.READ_ONESHOT_LOG_READY, new DelegateResponseProcess(ResponseProcess)},
                {IfID.READ_ONESHOT_LOG_DO, new DelegateResponseProcess(ResponseProcess)},
                {IfID.READ_ONESHOT_LOG_FINISH, new DelegateResponseProcess(ResponseProcess)},
                {IfID.READ_DISPINFO_READY, new DelegateResponseProcess(ResponseProcess)},
                {IfID.READ_DISPINFO_DO, new DelegateResponseProcess(ResponseProcess)},
                {IfID.READ_DISPINFO_FINISH, new DelegateResponseProcess(ResponseProcess)},
                {IfID.GET_PROGRESS_INFO, new DelegateResponseProcess(ResponseProcess)},
                {IfID.CANCEL_REQUEST, new DelegateResponseProcess(ResponseProcess)},
                {IfID.COMMUTEST_DEVICE, new DelegateResponseProcess(ResponseProcessCommuTestDev)},
                {IfID.COMMUTEST_SERVER, new DelegateResponseProcess(ResponseProcessCommuTestSrv)},
                {IfID.GET_DB_TABLE_INFO, new DelegateResponseProcess(ResponseProcessGetDBTableInfo)},
                {IfID.GET_DB_FIELD_INFO, new DelegateResponseProcess(ResponseProcessGetDBFieldInfo)},
                {IfID.GET_DB_PROCEDURE_INFO, new DelegateResponseProcess(ResponseProcessGetDBProcedureInfo)},
                {IfID.GET_DB_PROCPARAM_INFO, new DelegateResponseProcess(ResponseProcessGetDBProcParamInfo)},
                {IfID.FWUPDATE_INFO, new DelegateResponseProcess(ResponseProcessFwUpdateInfo)},
                {IfID.FWUPDATE_PROHIBITION, new DelegateResponseProcess(ResponseProcessFwUpdateProhibition)},
                {IfID.FWUPDATE_RELEASE, new DelegateResponseProcess(ResponseProcessFwUpdateRelease)},
                {IfID.READ_FAIL_LOG_READY, new DelegateResponseProcess(ResponseProcessGetHistory)},
                {IfID.READ_FAIL_LOG_DO, new DelegateResponseProcess(ResponseProcessGetHistory)},
                {IfID.READ_FAIL_LOG_FINISH, new DelegateResponseProcess(ResponseProcessGetHistory)},
                {IfID.CLEAR_FAIL_LOG, new DelegateResponseProcess(ResponseProcess)},
                {IfID.RALLEVIK_INSTALL_READY, new DelegateResponseProcess(ResponseProcessInstallOptionDriver)},
                {IfID.RALLEVIK_INSTALL_DO, new DelegateResponseProcess(ResponseProcessInstallOptionDriver)},
                {IfID.RALLEVIK_INSTALL_FINISH, new DelegateResponseProcess(ResponseProcessInstallOptionDriver)},
                {IfID.RALLEVIK_UNINSTALL, new DelegateResponseProcess(ResponseProcessRallevik)},
                {IfID.RALLEVIK_REGISTLICENSE_READY, new DelegateResponseProcess(ResponseProcessRegisterLicenceFile)},
                {IfID.RALLEVIK_REGISTLICENSE_DO, new DelegateResponseProcess(ResponseProcessRegisterLicenceFile)},
                {IfID.RALLEVIK_REGISTLICENSE_FINISH, new DelegateResponseProcess(ResponseProcessRegisterLicenceFile)},
                {IfID.RALLEVIK_DELETELICENSE, new DelegateResponseProcess(ResponseProcessRallevik)},
                {IfID.RALLEVIK_TEMPREGIST, new DelegateResponseProcess(ResponseProcessRallevik)},
                {IfID.RALLEVIK_GETINFO, new DelegateResponseProcess(ResponseProcess)},
                {IfID.RALLEVIK_GETTIME, new DelegateResponseProcess(ResponseProcess)},
                {IfID.RALLEVIK_COMMUTEST_DEVICE, new DelegateResponseProcess(ResponseProcess)},

            };
            // A new dictionary is built on every call, so callers that need one shared table have
            // to keep the returned instance themselves.
            return responseProcess;
        }
    }
}
