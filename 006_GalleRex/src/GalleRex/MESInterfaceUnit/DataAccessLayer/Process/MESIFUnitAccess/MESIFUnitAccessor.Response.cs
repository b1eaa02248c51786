/*
 * Interprets replies from the MES interface unit for database table, field, procedure and
 * procedure-parameter lookups, firmware-update info, update prohibition and release, option info
 * and option-driver install, and turns each reply's numeric result into an AsyncStatus. Most
 * operations have a response handler for the first reply: it maps the operation's own codes 10 and
 * up to error entries or messages, sends every other code to ResponseProcessCommon, and passes the
 * outcome to JudgeDoGetProgress together with the sending unit from the header. Progress handlers
 * read later replies: they reject a result of UInt32.MaxValue, publish the reported progress to
 * UnitProcessControl.progress, map codes the same way and pass the status through
 * JudgeProgressResponse. Only when that yields SUCCESS_COMPLETED do the database progress handlers
 * decode the payload behind the header and progress block and hand the records to Helper, which
 * also collects error entries and overflow rows.
 */
using static GalleRex.MESInterfaceUnit.DataAccessLayer.Values.CM;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    internal partial class MESIFUnitAccessor
    {

        #region プログレス情報取得

        /// <summary>
        /// DBテーブル情報プログレス情報取得
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <returns></returns>
        AsyncStatus ProgressProcessGetDBTableInfo(byte[] receiveBytes)
        {
            // Starts as ERROR_COMPLETED; every path below either returns early with an error or
            // reassigns it before the final return.
            var asyncStatus = AsyncStatus.ERROR_COMPLETED;
            // Decodes only the common reply header and its result field; the progress block in the
            // same bytes is decoded separately further down.
            var result = this.GetResponse(receiveBytes);
            // A header result of UInt32.MaxValue means the unit's progress is unknown, so an error
            // is logged and the method stops before the progress block is parsed or the shared
            // progress value is touched.
            if (System.UInt32.MaxValue == result.result)
            {
                DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_PROGRESS_UNKNOWN, result.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            // The progress block's own result and status, not the header result, drive everything
            // that follows in this method.
            var progressResult = this.GetUnitProgressInfo(receiveBytes);
            // Progress is published before the result is checked, so even a reply that ends in
            // error still updates the value seen through UnitProcessControl.
            UnitProcessControl.progress = progressResult.progress;

            switch (progressResult.result)
            {
                // Codes 10 and 11 are specific to the table lookup and become separate error
                // entries; any other code, success included, is mapped by ResponseProcessCommon.
                case 10:///DBサーバ接続拒否
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.DB_CONNECT_FAILED_DENY, result.result);
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 11:///チェック環境レコード取得拒否
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.DB_GETTABLE_FAILED_DENY, result.result);
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                default:
                    asyncStatus = ResponseProcessCommon(progressResult.result);
                    break;
            }

            // JudgeProgressResponse combines the mapped status with the unit's progress status and
            // its result replaces asyncStatus, so only a SUCCESS_COMPLETED from it lets the
            // payload be read.
            asyncStatus = JudgeProgressResponse(asyncStatus, progressResult.status);

            if (AsyncStatus.SUCCESS_COMPLETED == asyncStatus)
            {
                // The fixed table-info block sits directly after the Response header and the
                // GetProgressResponse block, so its offset is the sum of their unmanaged sizes;
                // for example sizes of 16 and 12 bytes would place it at byte 28.
                var start = System.Runtime.InteropServices.Marshal.SizeOf(typeof(Response)) + //header_len
                            System.Runtime.InteropServices.Marshal.SizeOf(typeof(GetProgressResponse));

                // pointer begins at the same offset and is moved past the fixed block below, so
                // that it marks where the variable list of table names starts.
                var pointer = start;
                object resultinfo;

                // Copies the bytes at offset start into a GetDBTableInfoResponse, which carries
                // the record count and overflow flag read below.
                GalleRex.MESInterfaceUnit.DataAccessLayer.Process.
                    Utility.Marshaller.BytesToStruct(typeof(GetDBTableInfoResponse), receiveBytes, start, out resultinfo);
                var returnData = (GetDBTableInfoResponse)resultinfo;

                // With the example sizes above and a 8-byte fixed block, pointer would become 28 +
                // 8 = 36, the offset handed to SetDBTableInfo.
                pointer += System.Runtime.InteropServices.Marshal.SizeOf(typeof(GetDBTableInfoResponse));

                //MES-IFEc受信レコード件数
                if (0 == returnData.numberOfTableName)
                {
                    // A count of zero is treated as a failed lookup even though the reply itself
                    // succeeded, and nothing is stored in the helper.
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.DB_GETTABLE_FAILED_NO_RECORD);
                    return AsyncStatus.ERROR_COMPLETED;
                }

                //レコード終了
                if (1 == returnData.isOverRecordNum)
                {
                    // When the unit flags that it had more records than it sent, one row marks
                    // only the record-count overflow, every other flag is set to 0, and the
                    // partial list is still stored afterwards.
                    var row = Helper.TblGetDBInfoDbErrors.NewRow();
                    row["IS_OVER_RECORD_NUM"] = returnData.isOverRecordNum;
                    row["IS_OVER_STRING_LENGTH"] = 0;
                    row["IS_UNSUPPORT_FORMAT"] = 0;
                    row["IS_UNSUPPORT_DB_TYPE"] = 0;
                    row["IS_UNSUPPORT_DATA_TYPE"] = 0;
                    Helper.TblGetDBInfoDbErrors.Rows.Add(row);
                }

                // Gives the helper the raw bytes, the offset of the first record and the count
                // reported by the unit, so the records are parsed there rather than in this
                // method.
                Helper.SetDBTableInfo(receiveBytes, pointer, returnData.numberOfTableName);

            }
            return asyncStatus;
        }

        /// <summary>
        /// DB属性情報取得レスポンス処理
        /// </summary>
        /// <param name="receiveBytes">受信データ</param>
        /// <returns>受信処理結果</returns>
        AsyncStatus ResponseProcessGetDBFieldInfo(byte[] receiveBytes)
        {
            // The default is overwritten by the switch below before it is used.
            var asyncStatus = AsyncStatus.ERROR_COMPLETED;
            var result = this.GetResponse(receiveBytes);

            // The sending unit is taken from the header up front because JudgeDoGetProgress needs
            // it together with the raw reply.
            FromUnit fromUnit = result.header.processMode.fromUnit;

            // Unlike the progress handlers, this reads the header result directly and has no
            // UInt32.MaxValue check and no progress update.
            switch (result.result)
            {
                // Code 10 reports a refused database connection and code 11 a refused field-info
                // lookup, each with its own error entry.
                case 10:///DBサーバ接続拒否
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.DB_CONNECT_FAILED_DENY, result.result);
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 11:///属性情報取得拒否
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.DB_GETFIELD_FAILED_DENY, result.result);
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                default:
                    asyncStatus = ResponseProcessCommon(result.result);
                    break;
            }
            // Whatever the mapping produced is passed to JudgeDoGetProgress, and its result is
            // what the caller receives.
            asyncStatus = JudgeDoGetProgress(asyncStatus, receiveBytes, fromUnit);

            return asyncStatus;
        }


        /// <summary>
        /// DB属性情報プログレス情報取得
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <returns></returns>
        AsyncStatus ProgressProcessGetDBFieldInfo(byte[] receiveBytes)
        {
            var asyncStatus = AsyncStatus.ERROR_COMPLETED;
            var result = this.GetResponse(receiveBytes);
            // Same unknown-progress guard as the table-info handler, returning before any progress
            // or payload is read.
            if (System.UInt32.MaxValue == result.result)
            {
                DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_PROGRESS_UNKNOWN, result.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            // The progress block is decoded from the same buffer and its progress published before
            // the result is mapped.
            var progressResult = this.GetUnitProgressInfo(receiveBytes);
            UnitProcessControl.progress = progressResult.progress;

            // The switch uses the progress block's result; codes 10 and 11 match the ones handled
            // by ResponseProcessGetDBFieldInfo.
            switch (progressResult.result)
            {
                case 10:///DBサーバ接続拒否
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.DB_CONNECT_FAILED_DENY, result.result);
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 11:///属性情報取得拒否
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.DB_GETFIELD_FAILED_DENY, result.result);
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                default:
                    asyncStatus = ResponseProcessCommon(progressResult.result);
                    break;
            }

            // The payload below is only read when JudgeProgressResponse returns SUCCESS_COMPLETED.
            asyncStatus = JudgeProgressResponse(asyncStatus, progressResult.status);

            if (AsyncStatus.SUCCESS_COMPLETED == asyncStatus)
            {
                // The field-info block follows the header and the progress block, so its offset is
                // again the sum of their unmanaged sizes.
                var start = System.Runtime.InteropServices.Marshal.SizeOf(typeof(Response)) + //header_len
                            System.Runtime.InteropServices.Marshal.SizeOf(typeof(GetProgressResponse));

                var pointer = start;
                object resultinfo;

                GalleRex.MESInterfaceUnit.DataAccessLayer.Process.
                    Utility.Marshaller.BytesToStruct(typeof(GetDBFieldInfoResponse), receiveBytes, start, out resultinfo);
                var returnData = (GetDBFieldInfoResponse)resultinfo;

                // pointer now marks the first field record, just past the fixed
                // GetDBFieldInfoResponse block.
                pointer += System.Runtime.InteropServices.Marshal.SizeOf(typeof(GetDBFieldInfoResponse));

                //属性情報件数
                if (0 == returnData.numberOfFieldInfo)
                {
                    // Zero fields returned is reported as a failed field lookup and nothing is
                    // stored.
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.DB_GETFIELD_FAILED_NO_RECORD);
                    return AsyncStatus.ERROR_COMPLETED;
                }

                //レコード終了
                if (1 == returnData.isOverRecordNum)
                {
                    // An overflow is recorded as a warning row in the shared error table instead
                    // of failing the call, so the partial field list is still stored.
                    var row = Helper.TblGetDBInfoDbErrors.NewRow();
                    row["IS_OVER_RECORD_NUM"] = returnData.isOverRecordNum;
                    row["IS_OVER_STRING_LENGTH"] = 0;
                    row["IS_UNSUPPORT_FORMAT"] = 0;
                    row["IS_UNSUPPORT_DB_TYPE"] = 0;
                    row["IS_UNSUPPORT_DATA_TYPE"] = 0;
                    Helper.TblGetDBInfoDbErrors.Rows.Add(row);
                }

                // The helper parses numberOfFieldInfo records starting at pointer.
                Helper.SetDBFieldInfo(receiveBytes, pointer, returnData.numberOfFieldInfo);

            }
            return asyncStatus;
        }



        /// <summary>
        /// プロシージャ情報取得レスポンス処理
        /// </summary>
        /// <param name="receiveBytes">受信データ</param>
        /// <returns>受信処理結果</returns>
        AsyncStatus ResponseProcessGetDBProcedureInfo(byte[] receiveBytes)
        {
            var asyncStatus = AsyncStatus.ERROR_COMPLETED;
            var result = this.GetResponse(receiveBytes);

            // The sending unit is captured before the switch for the later JudgeDoGetProgress
            // call.
            FromUnit fromUnit = result.header.processMode.fromUnit;

            // Code 10 is a refused connection and code 11 a refused procedure lookup; every other
            // code goes to ResponseProcessCommon.
            switch (result.result)
            {
                case 10:///DBサーバ接続拒否
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.DB_CONNECT_FAILED_DENY, result.result);
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 11:///プロシージャ情報取得拒否
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.DB_GETPROC_FAILED_DENY, result.result);
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                default:
                    asyncStatus = ResponseProcessCommon(result.result);
                    break;
            }
            // The procedure list itself arrives later through ProgressProcessGetDBProcedureInfo;
            // this step only settles the status.
            asyncStatus = JudgeDoGetProgress(asyncStatus, receiveBytes, fromUnit);

            return asyncStatus;
        }


        /// <summary>
        /// DBプロシージャ情報プログレス情報取得
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <returns></returns>
        AsyncStatus ProgressProcessGetDBProcedureInfo(byte[] receiveBytes)
        {
            var asyncStatus = AsyncStatus.ERROR_COMPLETED;
            var result = this.GetResponse(receiveBytes);
            // An unknown progress state stops here with an error, before the progress block is
            // read.
            if (System.UInt32.MaxValue == result.result)
            {
                DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_PROGRESS_UNKNOWN, result.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            var progressResult = this.GetUnitProgressInfo(receiveBytes);
            // The shared progress value is updated even when the result below turns out to be an
            // error.
            UnitProcessControl.progress = progressResult.progress;

            switch (progressResult.result)
            {
                case 10:///DBサーバ接続拒否
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.DB_CONNECT_FAILED_DENY, result.result);
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 11:///プロシージャ情報取得拒否
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.DB_GETPROC_FAILED_DENY, result.result);
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                default:
                    asyncStatus = ResponseProcessCommon(progressResult.result);
                    break;
            }

            // Only SUCCESS_COMPLETED from this call leads to the procedure names being decoded.
            asyncStatus = JudgeProgressResponse(asyncStatus, progressResult.status);

            if (AsyncStatus.SUCCESS_COMPLETED == asyncStatus)
            {
                // The procedure-info block starts right after the header and the progress block.
                var start = System.Runtime.InteropServices.Marshal.SizeOf(typeof(Response)) + //header_len
                            System.Runtime.InteropServices.Marshal.SizeOf(typeof(GetProgressResponse));

                var pointer = start;
                object resultinfo;

                GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility.Marshaller.
                    BytesToStruct(typeof(GetDBProcedureInfoResponse), receiveBytes, start, out resultinfo);
                var returnData = (GetDBProcedureInfoResponse)resultinfo;

                // pointer moves past the fixed block to the first procedure name.
                pointer += System.Runtime.InteropServices.Marshal.SizeOf(typeof(GetDBProcedureInfoResponse));

                //プロシージャ名件数
                if (0 == returnData.numberOfProcedureName)
                {
                    // A reply with no procedure names counts as a failed lookup.
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.DB_GETPROC_FAILED_NO_RECORD);
                    return AsyncStatus.ERROR_COMPLETED;
                }

                //レコード終了
                if (1 == returnData.isOverRecordNum)
                {
                    // Overflow is logged as a row flagging only the record count, and the partial
                    // list is kept.
                    var row = Helper.TblGetDBInfoDbErrors.NewRow();
                    row["IS_OVER_RECORD_NUM"] = returnData.isOverRecordNum;
                    row["IS_OVER_STRING_LENGTH"] = 0;
                    row["IS_UNSUPPORT_FORMAT"] = 0;
                    row["IS_UNSUPPORT_DB_TYPE"] = 0;
                    row["IS_UNSUPPORT_DATA_TYPE"] = 0;
                    Helper.TblGetDBInfoDbErrors.Rows.Add(row);
                }

                // The helper reads numberOfProcedureName entries beginning at pointer.
                Helper.SetDBProcedureInfo(receiveBytes, pointer, returnData.numberOfProcedureName);
            }
            return asyncStatus;
        }





        /// <summary>
        /// プロシージャ引数情報取得レスポンス処理
        /// </summary>
        /// <param name="receiveBytes">受信データ</param>
        /// <returns>受信処理結果</returns>
        AsyncStatus ResponseProcessGetDBProcParamInfo(byte[] receiveBytes)
        {
            var asyncStatus = AsyncStatus.ERROR_COMPLETED;
            var result = this.GetResponse(receiveBytes);

            // The header's sending unit is kept for the progress decision made after the switch.
            FromUnit fromUnit = result.header.processMode.fromUnit;

            switch (result.result)
            {
                // Code 10 is a refused connection and code 11 a refused parameter lookup, each
                // with its own error entry.
                case 10:///DBサーバ接続拒否
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.DB_CONNECT_FAILED_DENY, result.result);
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 11:///プロシージャ引数情報取得拒否
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.DB_GETPARAM_FAILED_DENY, result.result);
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                default:
                    asyncStatus = ResponseProcessCommon(result.result);
                    break;
            }
            // JudgeDoGetProgress receives the mapped status, the raw bytes and the sending unit.
            asyncStatus = JudgeDoGetProgress(asyncStatus, receiveBytes, fromUnit);

            return asyncStatus;
        }

        /// <summary>
        /// DBプロシージャ引数情報プログレス情報取得
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <returns></returns>
        AsyncStatus ProgressProcessGetDBProcParamInfo(byte[] receiveBytes)
        {
            var asyncStatus = AsyncStatus.ERROR_COMPLETED;
            var result = this.GetResponse(receiveBytes);
            // The unknown-progress guard again returns before any progress state is touched.
            if (System.UInt32.MaxValue == result.result)
            {
                DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_PROGRESS_UNKNOWN, result.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            // Progress is decoded and published ahead of the result mapping, as in the other
            // progress handlers.
            var progressResult = this.GetUnitProgressInfo(receiveBytes);
            UnitProcessControl.progress = progressResult.progress;

            switch (progressResult.result)
            {
                case 10:///DBサーバ接続拒否
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.DB_CONNECT_FAILED_DENY, result.result);
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 11:///プロシージャ引数情報取得拒否
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.DB_GETPARAM_FAILED_DENY, result.result);
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                default:
                    asyncStatus = ResponseProcessCommon(progressResult.result);
                    break;
            }

            // The parameter payload is only decoded when this returns SUCCESS_COMPLETED.
            asyncStatus = JudgeProgressResponse(asyncStatus, progressResult.status);

            if (AsyncStatus.SUCCESS_COMPLETED == asyncStatus)
            {
                // The fixed parameter-info block sits after the header and the progress block.
                var start = System.Runtime.InteropServices.Marshal.SizeOf(typeof(Response)) + //header_len
                            System.Runtime.InteropServices.Marshal.SizeOf(typeof(GetProgressResponse));

                var pointer = start;
                object resultinfo;

                GalleRex.MESInterfaceUnit.DataAccessLayer.Process.
                    Utility.Marshaller.BytesToStruct(typeof(GetDBProcParamInfoResponse), receiveBytes, start, out resultinfo);
                var returnData = (GetDBProcParamInfoResponse)resultinfo;

                // pointer now points at the first parameter record.
                pointer += System.Runtime.InteropServices.Marshal.SizeOf(typeof(GetDBProcParamInfoResponse));

                //レコード終了
                if (1 == returnData.isOverRecordNum)
                {
                    // Unlike the table, field and procedure cases, an overflow here fails the
                    // whole call and no partial parameter list is stored.
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.DB_GETPARAM_FAILED_OVER_RECORD);
                    return AsyncStatus.ERROR_COMPLETED;
                }

                //サポート対象デーだタイプフラグ
                if (1 == returnData.isUnsupportDataType)
                {
                    // An unsupported data type also ends in error before anything is stored.
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.DB_GETPARAM_FAILED_NOT_ENOUGH);
                    return AsyncStatus.ERROR_COMPLETED;
                }
                // No zero-count check precedes this, so a count of 0 is passed straight to the
                // helper.
                Helper.SetDBProcParamInfo(receiveBytes, pointer, returnData.numberOfProcParamInfo);
            }
            return asyncStatus;
        }



        /// <summary>
        /// FW更新ファイル情報取得レスポンス処理
        /// </summary>
        /// <param name="receiveBytes">受信データ</param>
        /// <returns>受信処理結果</returns>
        AsyncStatus ResponseProcessFwUpdateInfo(byte[] receiveBytes)
        {
            var asyncStatus = AsyncStatus.ERROR_COMPLETED;

            var result = this.GetResponse(receiveBytes);
            FromUnit fromUnit = result.header.processMode.fromUnit;

            // The header result is copied to a local so it can be compared as an unsigned value.
            uint res = result.result;

            // Code 10 ends in ERROR_COMPLETED directly, without passing through
            // ResponseProcessCommon; every other code, success included, is mapped by it.
            if (res == 10u)
            {
                asyncStatus = AsyncStatus.ERROR_COMPLETED;
            }
            else
            {
                asyncStatus = ResponseProcessCommon(result.result);
            }
            // The status is still passed to JudgeDoGetProgress even when code 10 was received.
            asyncStatus = JudgeDoGetProgress(asyncStatus, receiveBytes, fromUnit);

            return asyncStatus;
        }
        
        
        
        /// <summary>
        /// Progress handler for the firmware-update info request; on success it decodes no payload
        /// and only evaluates progress and status.
        /// </summary>
        AsyncStatus ProgressProcessFwUpdateInfo(byte[] receiveBytes)
        {
            var asyncStatus = AsyncStatus.ERROR_COMPLETED;

            var result = this.GetResponse(receiveBytes);
            // A result of UInt32.MaxValue means unknown progress and returns before the progress
            // block is read.
            if (System.UInt32.MaxValue == result.result)
            {
                DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_PROGRESS_UNKNOWN, result.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            var progressResult = this.GetUnitProgressInfo(receiveBytes);
            // The reported progress is published before the result is examined.
            UnitProcessControl.progress = progressResult.progress;

            uint res = progressResult.result;

            // Mirrors the response handler: code 10 is an error without ResponseProcessCommon, any
            // other code goes through it.
            if (res == 10u)
            {
                asyncStatus = AsyncStatus.ERROR_COMPLETED;
            }
            else
            {
                asyncStatus = ResponseProcessCommon(progressResult.result);
            }


            // The final status comes from combining the mapped result with the unit's progress
            // status.
            asyncStatus = JudgeProgressResponse(asyncStatus, progressResult.status);

            return asyncStatus;
        }
        


        /// <summary>
        /// FW更新禁止レスポンス処理
        /// </summary>
        /// <param name="receiveBytes">受信データ</param>
        /// <returns>受信処理結果</returns>
        AsyncStatus ResponseProcessFwUpdateProhibition(byte[] receiveBytes)
        {
            var asyncStatus = AsyncStatus.ERROR_COMPLETED;
            var result = this.GetResponse(receiveBytes);
            // The sending unit is read before the result is mapped, for the later
            // JudgeDoGetProgress call.
            FromUnit fromUnit = result.header.processMode.fromUnit;

            switch (result.result)
            {
                // Code 10, no firmware-update file info, yields ERROR_COMPLETED without an error
                // entry of its own from this switch.
                case 10:///FW更新ファイル情報が無い
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                // Code 11, prohibition already set, counts as success: an informational message is
                // attached to Helper.ErrorInfo and the status becomes SUCCESS_COMPLETED.
                case 11:///すでにFW更新禁止設定になっている
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(Helper.ErrorInfo, DataAccessLayerMessage.MSG.IsFWUpdateAlreadyDisable);
                    asyncStatus = AsyncStatus.SUCCESS_COMPLETED;
                    break;
                default:
                    asyncStatus = ResponseProcessCommon(result.result);
                    break;
            }
            // The mapped status, including the success from code 11, then goes through
            // JudgeDoGetProgress.
            asyncStatus = JudgeDoGetProgress(asyncStatus, receiveBytes, fromUnit);
            return asyncStatus;
        }


        /// <summary>
        /// FW更新禁止プログレス情報取得
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <returns></returns>
        AsyncStatus ProgressProcessFwUpdateProhibition(byte[] receiveBytes)
        {
            var asyncStatus = AsyncStatus.ERROR_COMPLETED;
            var result = this.GetResponse(receiveBytes);
            // The unknown-progress guard returns before any progress is published.
            if (System.UInt32.MaxValue == result.result)
            {
                DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_PROGRESS_UNKNOWN, result.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            var progressResult = this.GetUnitProgressInfo(receiveBytes);
            // Progress is stored first, so it is updated even when the result below is an error.
            UnitProcessControl.progress = progressResult.progress;

            // Same code mapping as the prohibition response handler, applied to the progress
            // block's result.
            switch (progressResult.result)
            {
                case 10:///FW更新ファイル情報が無い
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 11:///すでにFW更新禁止設定になっている
                    // Being already prohibited is again reported as a message and treated as a
                    // successful outcome.
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(Helper.ErrorInfo, DataAccessLayerMessage.MSG.IsFWUpdateAlreadyDisable);
                    asyncStatus = AsyncStatus.SUCCESS_COMPLETED;
                    break;
                default:
                    asyncStatus = ResponseProcessCommon(progressResult.result);
                    break;
            }

            // JudgeProgressResponse decides the final status from the mapped result and the unit's
            // progress status.
            asyncStatus = JudgeProgressResponse(asyncStatus, progressResult.status);

            return asyncStatus;
        }


        /// <summary>
        /// FW更新許可レスポンス処理
        /// </summary>
        /// <param name="receiveBytes">受信データ</param>
        /// <returns>受信処理結果</returns>
        AsyncStatus ResponseProcessFwUpdateRelease(byte[] receiveBytes)
        {
            var asyncStatus = AsyncStatus.ERROR_COMPLETED;
            var result = this.GetResponse(receiveBytes);
            // The sending unit is captured from the header for JudgeDoGetProgress.
            FromUnit fromUnit = result.header.processMode.fromUnit;

            switch (result.result)
            {
                // Code 10, no firmware-update file info, ends in ERROR_COMPLETED.
                case 10:///FW更新ファイル情報が無い
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                // Code 11, release already set, adds an informational message and counts as
                // success.
                case 11:///すでにFW更新許可設定になっている
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(Helper.ErrorInfo, DataAccessLayerMessage.MSG.IsFWUpdateAlreadyEnable);
                    asyncStatus = AsyncStatus.SUCCESS_COMPLETED;
                    break;
                default:
                    asyncStatus = ResponseProcessCommon(result.result);
                    break;
            }
            // The mapped status is handed to JudgeDoGetProgress along with the raw reply.
            asyncStatus = JudgeDoGetProgress(asyncStatus, receiveBytes, fromUnit);
            return asyncStatus;
        }

        /// <summary>
        /// FW更新許可プログレス情報取得
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <returns></returns>
        AsyncStatus ProgressProcessFwUpdateRelease(byte[] receiveBytes)
        {
            var asyncStatus = AsyncStatus.ERROR_COMPLETED;
            var result = this.GetResponse(receiveBytes);
            // Unknown progress is rejected before the progress block is decoded.
            if (System.UInt32.MaxValue == result.result)
            {
                DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_PROGRESS_UNKNOWN, result.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            var progressResult = this.GetUnitProgressInfo(receiveBytes);
            // Progress is published ahead of the result mapping.
            UnitProcessControl.progress = progressResult.progress;

            // Same mapping as ResponseProcessFwUpdateRelease, using the progress block's result.
            switch (progressResult.result)
            {
                case 10:///FW更新ファイル情報が無い
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 11:///すでにFW更新許可設定になっている
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(Helper.ErrorInfo, DataAccessLayerMessage.MSG.IsFWUpdateAlreadyEnable);
                    asyncStatus = AsyncStatus.SUCCESS_COMPLETED;
                    break;
                default:
                    asyncStatus = ResponseProcessCommon(progressResult.result);
                    break;
            }
            // The outcome of the mapping is combined with the unit's progress status to give the
            // return value.
            asyncStatus = JudgeProgressResponse(asyncStatus, progressResult.status);

            return asyncStatus;
        }

        /// <summary>
        /// OPDオプション情報取得レスポンス処理
        /// </summary>
        /// <param name="receiveBytes">受信データ</param>
        /// <returns>受信処理結果</returns>
        AsyncStatus ResponseProcessRallevik(byte[] receiveBytes)
        {
            var asyncStatus = AsyncStatus.ERROR_COMPLETED;

            var result = this.GetResponse(receiveBytes);
            // The sending unit is taken from the header for the later progress decision.
            FromUnit fromUnit = result.header.processMode.fromUnit;

            // Any result other than success marks the option info as failed to fetch, so later
            // steps can tell that RallevikInfo holds no valid data.
            asyncStatus = ResponseProcessCommon(result.result);

            // IsGetInfoNG is only ever set to true here, never cleared.
            if (AsyncStatus.SUCCESS_COMPLETED != asyncStatus)
            {
                Helper.RallevikInfo.IsGetInfoNG = true;
            }

            // JudgeDoGetProgress still runs after a failure, receiving the error status together
            // with the raw reply.
            asyncStatus = JudgeDoGetProgress(asyncStatus, receiveBytes, fromUnit);

            return asyncStatus;
        }


        /// <summary>
        /// ドライバインストール
        /// </summary>
        /// <param name="receiveBytes">受信データ</param>
        /// <returns>受信処理結果</returns>
        AsyncStatus ResponseProcessInstallOptionDriver(byte[] receiveBytes)
        {
            var asyncStatus = AsyncStatus.ERROR_COMPLETED;
            var result = this.GetResponse(receiveBytes);
            // The sending unit is kept for JudgeDoGetProgress after the switch.
            FromUnit fromUnit = result.header.processMode.fromUnit;

            switch (result.result)
            {
                // Codes 10 to 13 each map to their own install error and leave
                // RallevikInfo.IsGetInfoNG unchanged.
                case 10:///OPDインストールできない状態
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_CANNOT_INSTALL, result.result);
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 11:///OPDデバイスがインストール済の状態
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_ALREADY_INSTALLED, result.result);
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 12:///OPDデバイスがインストール最大数以上の状態
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_INSTALLED_OVER_LIMIT, result.result);
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 13:///インストール失敗
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_FAILED_INSTALL, result.result);
                    asyncStatus = AsyncStatus.ERROR_COMPLETED;
                    break;
                default:
                    asyncStatus = ResponseProcessCommon(result.result);
                    // Only generic failures mark the option info as failed, matching
                    // ResponseProcessRallevik.
                    if (AsyncStatus.SUCCESS_COMPLETED != asyncStatus)
                    {
                        Helper.RallevikInfo.IsGetInfoNG = true;
                    }
                    break;
            }

            // Every branch's status, specific install error or generic mapping, is passed through
            // JudgeDoGetProgress before being returned.
            asyncStatus = JudgeDoGetProgress(asyncStatus, receiveBytes, fromUnit);
            return asyncStatus;
        }

        #endregion
    }
}
