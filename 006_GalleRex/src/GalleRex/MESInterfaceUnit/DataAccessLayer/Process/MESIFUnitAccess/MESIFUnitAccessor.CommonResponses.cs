/*
 * Turns byte replies from the ES-MES interface unit into an AsyncStatus and error information. The
 * authentication and unit-control handlers decode the header with GetResponse and handle the
 * result codes that mean something only for their own request. They pass every other code to
 * ResponseProcessCommon, then let JudgeDoGetProgress produce the final status from that status,
 * the received bytes and the header's fromUnit. ProgressProcess instead decodes a progress reply,
 * stores its progress in UnitProcessControl, and combines the shared result mapping with the
 * progress status the unit reports. Errors are recorded on Helper through DataAccessError, and
 * some also add a message to Helper.ErrorInfo.
 */
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using static GalleRex.MESInterfaceUnit.DataAccessLayer.Values.CM;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// ES-MESインターフェースユニットアクセサー（汎用） クラス
    /// </summary>
    internal partial class MESIFUnitAccessor
    {
        //--------------------------------------------------------------------------
        /// <summary>
        /// 認証・システム状態取得応答処理
        /// </summary>
        /// <param name="receiveBytes">受信データ(byte[])</param> 
        /// <returns>状態</returns>
        //--------------------------------------------------------------------------
        private AsyncStatus ResponseProcessAuthentication(byte[] receiveBytes)
        {
            // Every branch of the switch below reassigns status, so this value is only a
            // placeholder.
            AsyncStatus status = AsyncStatus.ERROR_COMPLETED;

            // GetResponse decodes the common header and result code from the raw bytes; errCheck
            // feeds both the switch and the sending-unit lookup.
            Response errCheck = GetResponse(receiveBytes);
            // fromUnit is read before the switch so JudgeDoGetProgress receives it no matter which
            // branch runs.
            FromUnit fromUnit = errCheck.header.processMode.fromUnit;

            // Codes 10 to 13 are checked here first, so they never reach ResponseProcessCommon;
            // any other value, including ResponseStatus.SUCCESS, is mapped by the shared table in
            // the default branch.
            switch (errCheck.result)
            {
                case 10:    // 認証成功

                    // This is the only branch that succeeds without the shared mapping, and it
                    // creates no error info.
                    status = AsyncStatus.SUCCESS_COMPLETED;
                    break;
                case 11:    // 接続回数超過

                    // CreateErrorInfo records the chosen error code on Helper together with the
                    // raw result value.
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.CONNECT_FAILED_MAXCOUNT, errCheck.result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 12:    // 認証エラー

                    // Records the same CONNECT_FAILED_AUTHENTICAION code as the shared
                    // ECIFMW_AUTHERR case, so both replies report the same error code.
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.CONNECT_FAILED_AUTHENTICAION, errCheck.result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 13:    // 認証未設定

                    // No CreateErrorInfo call runs on this branch, so the message is added to
                    // Helper.ErrorInfo as it already stands.
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(Helper.ErrorInfo,
                                                            DataAccessLayerMessage.MSG.IsUnitNothingAuthentication);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                default:

                    // Example: a result equal to ResponseStatus.UNMOUNT is none of 10 to 13, so it
                    // lands here and is mapped to UNIT_STATUS_UNMOUNT with a message.
                    status = ResponseProcessCommon(errCheck.result);
                    break;
            }

            // The status from the switch is not final; JudgeDoGetProgress receives it with the raw
            // bytes and fromUnit, and its return value replaces it, so the caller sees only what
            // that method returns.
            status = JudgeDoGetProgress(status, receiveBytes, fromUnit);

            return status;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 進捗状態取得リクエスト送信処理
        /// </summary>
        /// <param name="receiveBytes">受信データ(byte[])</param> 
        /// <returns>状態</returns>
        //--------------------------------------------------------------------------
        private AsyncStatus ProgressProcess(byte[] receiveBytes)
        {
            // Both branches of the check below overwrite this value.
            AsyncStatus status = AsyncStatus.ERROR_COMPLETED;

            // Only the result field of this generic decode is used; the progress details come from
            // a second decode of the same bytes.
            Response errCheck = GetResponse(receiveBytes);

            // uint.MaxValue is the only result that leads to the error branch. Every other value
            // is decoded as a progress reply, including values the shared table treats as errors.
            if (uint.MaxValue != errCheck.result)
            {
                // 進捗状態取得処理

                GetProgressResponse progressResopnse = GetUnitProgressInfo(receiveBytes);

                // 進捗状態を保存

                UnitProcessControl.progress = progressResopnse.progress;

                // The progress is saved before this mapping runs, so it is kept even when the
                // mapping returns ERROR_COMPLETED. The result mapped here is the one from the
                // progress reply, not errCheck.result.
                status = ResponseProcessCommon(progressResopnse.result);
                // JudgeProgressResponse combines the mapped status with the progress status the
                // unit reported, and its return replaces the mapped value.
                status = JudgeProgressResponse(status, progressResopnse.status);
            }
            else
            {
                // 進捗取得要求失敗時エラー処理

                DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_PROGRESS_UNKNOWN, errCheck.result);
                // No progress is stored on this branch, so UnitProcessControl.progress keeps
                // whatever value it had before.
                status = AsyncStatus.ERROR_COMPLETED;
            }

            return status;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// ES-MESインターフェースユニット動作指示応答処理
        /// </summary>
        /// <param name="receiveBytes">受信データ(byte[])</param> 
        /// <returns>状態</returns>
        //--------------------------------------------------------------------------
        private AsyncStatus ResponseProcessUnitControl(byte[] receiveBytes)
        {
            // Every branch of the switch below reassigns this value.
            AsyncStatus status = AsyncStatus.ERROR_COMPLETED;

            Response response = GetResponse(receiveBytes);
            FromUnit fromUnit = response.header.processMode.fromUnit;

            // Codes 10 and 11 mean different things here than in the authentication handler, so
            // each request type must read its own codes before falling back to the shared table.
            switch (response.result)
            {
                case 10:    // 同一状態

                    // Both an error code and a user message are produced; the message call reads
                    // Helper.ErrorInfo after CreateErrorInfo has run.
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_SAME, response.result);
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(Helper.ErrorInfo,
                                                            DataAccessLayerMessage.MSG.IsSameUnitState);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 11:    // 動作禁止

                    // Records the same UNIT_STATUS_DENY code as the shared INTERNAL_INHIBITION
                    // case.
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_DENY, response.result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                default:

                    // Anything other than 10 or 11, including success, is mapped by the shared
                    // table.
                    status = ResponseProcessCommon(response.result);
                    break;
            }

            // As in the authentication handler, JudgeDoGetProgress produces the final status,
            // using the fromUnit read before the switch.
            status = JudgeDoGetProgress(status, receiveBytes, fromUnit);

            return status;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 場内共通応答処理
        /// </summary>
        /// <param name="result">ES-MESインターフェースユニット処理結果</param>
        /// <returns>状態</returns>
        //--------------------------------------------------------------------------
        private AsyncStatus ResponseProcessCommon(uint result)
        {
            // Every case, including default, assigns status, so this initial value is never
            // returned unchanged.
            AsyncStatus status = AsyncStatus.SUCCESS_COMPLETED;

            // Only ResponseStatus.SUCCESS returns SUCCESS_COMPLETED; every other value, listed or
            // not, records an error and returns ERROR_COMPLETED. Each case ends in break, so the
            // order of the cases carries no meaning; for example, 153 and 154 appear before 150.
            switch (result)
            {
                // No error info is created here, so Helper's error state is left as it was.
                case (uint)ResponseStatus.SUCCESS:     //0x0000

                    // 正常応答時は何もしない

                    status = AsyncStatus.SUCCESS_COMPLETED;
                    break;
                case (uint)ResponseStatus.UNSUPPORT:    //0x0001
                    
                    // UNSUPPORT and ESMESIFWM_UNSUPPORT both map to UNSUPPORTED_UNIT_VERSION; only
                    // the raw result passed alongside tells them apart.
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNSUPPORTED_UNIT_VERSION, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.ESMESIFWM_UNSUPPORT:  //0x0002

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNSUPPORTED_UNIT_VERSION, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.RCVERROR:     //0x0003

                    // A receive error is reported as NOT_CONNECTION rather than under an error
                    // code of its own.
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.NOT_CONNECTION, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.PROJECT_UNMC:                //0x0004

                    // PROJECT_UNMC, UNMOUNT, FILEACCESSINH, UNUPDATE, UNFORMAT, DISABLE and
                    // WRITEPROTECT also add a user message, each after CreateErrorInfo, using
                    // Helper.ErrorInfo; the other cases record only the error code.
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.NOT_SAME_PROJECT, result);
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(Helper.ErrorInfo,
                                                            DataAccessLayerMessage.MSG.IsMismatchProject);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.INTERNAL_INHIBITION:          //0x0005

                    // Shares UNIT_STATUS_DENY with the unit-control handler's code 11.
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_DENY, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.ESMESIFWM_OTHERNCONT:                   //0x0006

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_UPDATE_CHANGE_NETWORK_BY_OTHER, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.ECIFMW_AUTHERR:                //0x0007

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.CONNECT_FAILED_AUTHENTICAION, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.UNMOUNT:  //100

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_UNMOUNT, result);
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(Helper.ErrorInfo,
                                                            DataAccessLayerMessage.MSG.IsSDCardUnmount);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.FILEACCESSINH:        //101

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_FILE_ACCESS_STOP, result);
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(Helper.ErrorInfo,
                                                            DataAccessLayerMessage.MSG.IsSDCardFileAccessStop);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.UNUPDATE:		//102

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_NEED_UPDATE, result);
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(Helper.ErrorInfo,
                                                            DataAccessLayerMessage.MSG.IsNeedUnitUpdate);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.UNFORMAT:		//103

                    // Default code for this case, kept when the access type has no entry in
                    // IfID2ERRORMU or its first entry is EC_OK.
                    ERR_MU errmu = ERR_MU.UNIT_STATUS_SDCARD_FORMATTING;

                    //IfIDによるエラーコードの変更

                    if (IfID2ERRORMU.ContainsKey(Helper.AccessType))
                    {
                        // First() needs the mapped sequence to be non-empty; on an empty sequence
                        // it throws InvalidOperationException instead of falling back to the
                        // default.
                        errmu = IfID2ERRORMU[Helper.AccessType].First();

                        // An EC_OK entry is treated like no entry. Example: an access type whose
                        // sequence starts with EC_OK still reports UNIT_STATUS_SDCARD_FORMATTING.
                        if (ERR_MU.EC_OK == errmu)
                        {
                            errmu = ERR_MU.UNIT_STATUS_SDCARD_FORMATTING;
                        }
                    }

                    // Whichever code was chosen above is recorded, but the message added is
                    // IsSDCardFormatting in every case.
                    DataAccessError.CreateErrorInfo(Helper, errmu, result);
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(Helper.ErrorInfo,
                                                            DataAccessLayerMessage.MSG.IsSDCardFormatting);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.DISABLE:		//104

                    // DISABLE and WRITEPROTECT record the same UNIT_STATUS_SDCARD_DISABLE code and
                    // differ only in the message they add.
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_SDCARD_DISABLE, result);
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(Helper.ErrorInfo,
                                                            DataAccessLayerMessage.MSG.IsSDCardDisableFormat);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.WRITEPROTECT:  //105

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_SDCARD_DISABLE, result);
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(Helper.ErrorInfo,
                                                            DataAccessLayerMessage.MSG.IsSDCardWriteProtect);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.OPER_FAIL:	//106

                    // The error codes here are not named after the result names, for example
                    // PARAMDATA gives UNIT_STATUS_CANT_SDCARD_FORMAT, so trace a mapping by its
                    // case label, not by a matching name.
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_CANT_FILE_OPERATION, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.PARAMDATA:   //107

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_CANT_SDCARD_FORMAT, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.INF_DB_INCOM:	//108

                    // INF_DB_INCOM is reported as UNIT_STATUS_INIT_WAITRUNNING.
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_INIT_WAITRUNNING, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                // From here to the RALLEVIK cases, each result maps to its own UNIT_STATUS error
                // code and adds no message.
                case (uint)ResponseStatus.UNIT_STOP:	//153

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_UNIT_STOP, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.UNIT_RESTART: //154
                    
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_UNIT_RESTART, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.ONESHOT:      //150

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_ONESHOT, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.FILEREAD:     //151

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_FILE_READ, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.FILEWRITE:    //152

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_FILE_WRITE, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.UPDATE:       //155

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_UPDATE, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.GETERROR_HISTORY:     //156

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_GET_ERRORHISTORY, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.CLR_ERROR_HISTORY:    //157

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_CLEAR_ERRORHISTORY, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;

                case (uint)ResponseStatus.GETEVENTLOG:                 //158

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_GET_EVENTLOG, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.CLREVENTLOG:                 //159

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_CLEAR_EVENTLOG, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.STOP_DBBUF_SEND:             //160

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_STOP_DBBUFFERSEND, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.CLR_DB_BUF:                  //161

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_CLEAR_DBBUFFER, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.SD_FORMAT:                   //162

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_FORMAT_SDCARD, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;

                case (uint)ResponseStatus.GET_ONLINE_DISP_DATA:        //163

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_GET_ONLINEDISPDATA, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.COMM_UTEST_STD:              //164

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_COMMUTESTDEV, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.COMM_UTEST_SRV:              //165

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_COMMUTESTSRV, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;

                case (uint)ResponseStatus.GET_DB_TABLE_INFO:           //166

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_GET_DB_TABLE_INFO, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.GET_DB_FIELD_INFO:           //167

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_GET_DB_FIELD_INFO, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.GET_DB_PROCEDURE_INFO:       //168

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_GET_DB_PROCEDURE_INFO, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.GET_DB_PROCPARAM_INFO:    //169

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_GET_DB_PROCPARAM_INFO, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.GET_FWUPDATE_INFO:           //170

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_FWUPDATE_INFO, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.FWUPDATE_PROHIBITION:        //171

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_FWUPDATE_PROHIBITION, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.FWUPDATE_RELEASE:            //172

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_FWUPDATE_RELEASE, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;

                case (uint)ResponseStatus.GET_FAILLOG:                 //173

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_GET_FAILLOG, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.CLR_FAILLOG:                 //174

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_CLEAR_FAILLOG, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;


                // The RALLEVIK results likewise each map to a matching UNIT_STATUS_RALLEVIK code
                // with no message.
                case (uint)ResponseStatus.RALLEVIK_INSTALL:                 //175

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_INSTALL, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.RALLEVIK_UNINSTALL:               //176

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_UNINSTALL, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.RALLEVIK_REGISTLICENSE:           //177

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_REGISTLICENSE, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.RALLEVIK_DELETELICENSE:           //178

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_DELETELICENSE, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.RALLEVIK_TEMPREGIST:              //179

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_TEMPREGIST, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                case (uint)ResponseStatus.RALLEVIK_COMM_UTEST:              //180
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_COMMTEST, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                // QUEUE_FULL is compared after the same uint cast as every other case and is
                // reported as UNIT_STATUS_HARDWARE_FAILURE.
                case (uint)ResponseStatus.QUEUE_FULL:                  //-2
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_HARDWARE_FAILURE, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
                // Any result not listed here, including a ResponseStatus member with no case of
                // its own, records UNIT_STATUS_UNKNOWN with the raw result, so an unexpected code
                // still ends as ERROR_COMPLETED and never as success.
                default:

                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_UNKNOWN, result);
                    status = AsyncStatus.ERROR_COMPLETED;
                    break;
            }

            return status;
        }
    }
}
