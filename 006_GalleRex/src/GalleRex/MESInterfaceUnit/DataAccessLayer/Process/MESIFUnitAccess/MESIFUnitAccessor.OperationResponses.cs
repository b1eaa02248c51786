/*
 * Interprets the packets a unit sends back for each asynchronous operation, with a pair of
 * handlers for most operations. A ResponseProcess handler parses the first response, maps the
 * operation's own result codes from 10 upward onto error info or messages on Helper, sends other
 * codes to ResponseProcessCommon, and passes the provisional status, the raw bytes and the
 * header's fromUnit value to JudgeDoGetProgress, whose result it returns. A ProgressProcess
 * handler exits on a result of uint.MaxValue, parses the progress packet, copies its progress into
 * UnitProcessControl, maps the progress result the same way and lets JudgeProgressResponse settle
 * the status. Helper and UnitProcessControl are the state the handlers share.
 */
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;
using static GalleRex.MESInterfaceUnit.DataAccessLayer.Values.CM;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;
using System;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// MESInterface [Unit]連携 非同期通信アクセッサクラス
    /// </summary>
    internal partial class MESIFUnitAccessor
    {
        /// <summary>
        /// MESInterface [ユニット制御] 処理中応答受信時の処理
        /// </summary>
        /// <param name="receiveBytes">受信バイト配列</param>
        /// <returns>[ユニット制御] 処理結果値</returns>
        private AsyncStatus ProgressProcessUnitControl(byte[] receiveBytes)
        {
            // Every path below assigns returnValue or returns directly, so this initial value is
            // only a placeholder in this handler.
            AsyncStatus returnValue = AsyncStatus.ERROR_COMPLETED;

            // ユニットからの応答パケットを取得する
            Response response = GetResponse(receiveBytes);

            // ユニット側固有応答コードが失敗時は処理を終了する
            if (uint.MaxValue == response.result)
            {
                // A result equal to uint.MaxValue (4294967295) is treated as failure: the error is
                // recorded with that value and the handler returns before the progress packet is
                // parsed, so UnitProcessControl.progress keeps its previous value and
                // JudgeProgressResponse is not called.
                DataAccessError.CreateErrorInfo(this.Helper
                    , ERR_MU.UNIT_PROGRESS_UNKNOWN, (ulong) response.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            // 進捗状態取得処理 応答受信
            GetProgressResponse progressResponse = GetUnitProgressInfo(receiveBytes);
            // The progress is stored before the result code is examined, so it is updated even
            // when the switch below ends in an error.
            this.UnitProcessControl.progress = progressResponse.progress;

            // 進捗状態取得応答に対する処理済み要求応答を設定する
            switch ((UInt32)progressResponse.result)
            {
                // 状態遷移失敗（状態不変更）の場合
                case 10:
                    // Code 10 records UNIT_STATUS_SAME first, and only then passes
                    // Helper.ErrorInfo to the message call, so the message is attached to the
                    // error info as it stands after CreateErrorInfo has run on the same Helper.
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_STATUS_SAME, (ulong) response.result);
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(this.Helper.ErrorInfo
                        , DataAccessLayerMessage.MSG.IsSameUnitState);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;
                // ユニット拒否の場合
                case 11:
                    // Code 11 is a refusal by the unit and records UNIT_STATUS_DENY without any
                    // additional message.
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_STATUS_DENY, (ulong) response.result);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;
                default:
                    // Codes other than 10 and 11, including success codes, are interpreted by
                    // ResponseProcessCommon, which supplies the status on this path.
                    returnValue = ResponseProcessCommon(progressResponse.result);
                    break;
            }

            // JudgeProgressResponse combines the switch result with the packet's status field and
            // its return value is final, so even an ERROR_COMPLETED from the switch is passed
            // through it rather than returned early.
            returnValue = JudgeProgressResponse(returnValue, progressResponse.status);

            return returnValue;
        }

        /// <summary>
        /// MESInterface [DBBufOperation（DB Buffer操作停止解除要求）] 応答受信時の処理
        /// </summary>
        /// <param name="receiveBytes">受信バイト配列</param>
        /// <returns>[DBBufOperation] 処理結果値</returns>
        private AsyncStatus ResponseProcessDBBufOperation(byte[] receiveBytes)
        {
            // Cases 10 and 11 below never assign returnValue, so this initial ERROR_COMPLETED is
            // the status they hand on to JudgeDoGetProgress.
            AsyncStatus returnValue = AsyncStatus.ERROR_COMPLETED;

            // ユニットからの応答パケットを取得する
            Response response = GetResponse(receiveBytes);
            // fromUnit is read from the response header before the code is mapped and is passed to
            // JudgeDoGetProgress together with the raw bytes.
            FromUnit fromUnit = response.header.processMode.fromUnit;

            switch ((UInt32)response.result)
            {
                // 目的の状態ではない（停止中ではない）場合
                case 10:
                    // Code 10: the unit is not in the stopped state this request expects; only
                    // error info is recorded and the status stays ERROR_COMPLETED.
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_STATUS_STOPPING, (ulong) response.result);
                    break;

                // 自動再送デモード外の場合
                case 11:
                    // Code 11 chooses its error by Helper.AccessType: DBBUF_OPERATION_STOP records
                    // UNIT_STATUS_AUTO_RESEND_STOP, and any other access type records
                    // UNIT_STATUS_AUTO_RESEND_SEND.
                    if (IfID.DBBUF_OPERATION_STOP == Helper.AccessType)
                    {
                        DataAccessError.CreateErrorInfo(this.Helper
                            , ERR_MU.UNIT_STATUS_AUTO_RESEND_STOP, (ulong) response.result);
                    }
                    else
                    {
                        DataAccessError.CreateErrorInfo(this.Helper
                            , ERR_MU.UNIT_STATUS_AUTO_RESEND_SEND, (ulong) response.result);
                    }
                    break;

                default:
                    // Only the default branch assigns returnValue, so ResponseProcessCommon
                    // decides the status for every code other than 10 and 11.
                    returnValue = ResponseProcessCommon(response.result);
                    break;
            }

            // The mapped status is provisional: JudgeDoGetProgress receives it with the raw bytes
            // and fromUnit, and its result is what the handler returns.
            returnValue = JudgeDoGetProgress(returnValue, receiveBytes, fromUnit);

            return returnValue;
        }

        /// <summary>
        /// MESInterface [DBBufOperation（DB Buffer操作停止解除要求）] 処理中応答受信時の処理
        /// </summary>
        /// <param name="receiveBytes">受信バイト配列</param>
        /// <returns>[DBBufOperation] 処理結果値</returns>
        private AsyncStatus ProgressProcessDBBufOperation(byte[] receiveBytes)
        {
            // As in ResponseProcessDBBufOperation, cases 10 and 11 below leave this
            // ERROR_COMPLETED in place.
            AsyncStatus returnValue = AsyncStatus.ERROR_COMPLETED;

            // ユニットからの応答パケットを取得する
            Response response = GetResponse(receiveBytes);

            // ユニット側固有応答コードが失敗時は処理を終了する
            if (uint.MaxValue == response.result)
            {
                // Same early exit as the other progress handlers: nothing is stored in
                // UnitProcessControl and JudgeProgressResponse is not consulted.
                DataAccessError.CreateErrorInfo(this.Helper
                    , ERR_MU.UNIT_PROGRESS_UNKNOWN, (ulong) response.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            // 進捗状態取得処理 応答受信
            GetProgressResponse progressResponse = GetUnitProgressInfo(receiveBytes);
            // Stored before the switch, so the latest progress value is kept whichever result
            // follows.
            this.UnitProcessControl.progress = progressResponse.progress;

            // 進捗状態取得応答に対する処理済み要求応答を設定する
            switch ((UInt32)progressResponse.result)
            {
                // 実行中状態の場合
                case 10:
                    // Progress code 10 is mapped to the same UNIT_STATUS_STOPPING error as
                    // response code 10 in ResponseProcessDBBufOperation, and the status stays
                    // ERROR_COMPLETED from its initialisation.
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_STATUS_STOPPING, (ulong) response.result);
                    break;

                // 自動再送デモード外の場合
                case 11:
                    // The AccessType split mirrors the response handler, so for a given access
                    // type both the response and the progress packet record the same auto-resend
                    // error.
                    if (IfID.DBBUF_OPERATION_STOP == Helper.AccessType)
                    {
                        DataAccessError.CreateErrorInfo(this.Helper
                            , ERR_MU.UNIT_STATUS_AUTO_RESEND_STOP, (ulong) response.result);
                    }
                    else
                    {
                        DataAccessError.CreateErrorInfo(this.Helper
                            , ERR_MU.UNIT_STATUS_AUTO_RESEND_SEND, (ulong) response.result);
                    }
                    break;

                // 上記以外
                default:
                    returnValue = ResponseProcessCommon(progressResponse.result);
                    break;
            }

            // The status field of the progress packet goes to JudgeProgressResponse, whose return
            // is the handler's result.
            returnValue = JudgeProgressResponse(returnValue, progressResponse.status);

            return returnValue;
        }

        /// <summary>
        /// MESInterface [DBBufClear（DB Buffer クリア要求）] 応答受信時の処理
        /// </summary>
        /// <param name="receiveBytes">受信バイト配列</param>
        /// <returns>[DBBufClear] 処理結果値</returns>
        private AsyncStatus ResponseProcessDBBufClear(byte[] receiveBytes)
        {
            // Code 10 below does not assign returnValue, so this initial ERROR_COMPLETED is the
            // status it passes on.
            AsyncStatus returnValue = AsyncStatus.ERROR_COMPLETED;

            // ユニットからの応答パケットを取得する
            Response response = GetResponse(receiveBytes);
            FromUnit fromUnit = response.header.processMode.fromUnit;

            switch ((UInt32)response.result)
            {
                // 実行中の場合
                case 10:
                    // Code 10 (the unit is still running) is reported as UNIT_STATUS_STOP_PROCESS;
                    // no message is attached.
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_STATUS_STOP_PROCESS, (ulong) response.result);
                    break;

                default:
                    returnValue = ResponseProcessCommon(response.result);
                    break;
            }

            // The provisional status is settled by JudgeDoGetProgress using the raw bytes and
            // fromUnit, as in the other response handlers.
            returnValue = JudgeDoGetProgress(returnValue, receiveBytes, fromUnit);

            return returnValue;
        }

        /// <summary>
        /// MESInterface [DBBufClear（DB Buffer クリア要求）] 処理中応答受信時の処理
        /// </summary>
        /// <param name="receiveBytes">受信バイト配列</param>
        /// <returns>[DBBufClear] 処理結果値</returns>
        private AsyncStatus ProgressProcessDBBufClear(byte[] receiveBytes)
        {
            // Code 10 in the switch below relies on this ERROR_COMPLETED, since it records an
            // error without assigning returnValue.
            AsyncStatus returnValue = AsyncStatus.ERROR_COMPLETED;

            // ユニットからの応答パケットを取得する
            Response response = GetResponse(receiveBytes);

            // ユニット側固有応答コードが失敗時は処理を終了する
            if (uint.MaxValue == response.result)
            {
                DataAccessError.CreateErrorInfo(this.Helper
                    , ERR_MU.UNIT_PROGRESS_UNKNOWN, (ulong) response.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            // 進捗状態取得処理 応答受信
            GetProgressResponse progressResponse = GetUnitProgressInfo(receiveBytes);
            // The progress is stored before the result is checked, so it is updated even when code
            // 10 follows.
            this.UnitProcessControl.progress = progressResponse.progress;

            // 進捗状態取得応答に対する処理済み要求応答を設定する
            switch ((UInt32)progressResponse.result)
            {
                // 実行中状態の場合
                case 10:
                    // Same mapping as ResponseProcessDBBufClear: progress code 10 becomes
                    // UNIT_STATUS_STOP_PROCESS.
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_STATUS_STOP_PROCESS, (ulong) response.result);
                    break;

                default:
                    returnValue = ResponseProcessCommon(progressResponse.result);
                    break;
            }

            // JudgeProgressResponse receives the mapped status and the packet status and produces
            // the returned value.
            returnValue = JudgeProgressResponse(returnValue, progressResponse.status);

            return returnValue;
        }

        /// <summary>
        /// MESInterface [SDCardFormat（SDカードフォーマット要求）] 応答受信時の処理
        /// </summary>
        /// <param name="receiveBytes">受信バイト配列</param>
        /// <returns>[SDCardFormat] 処理結果値</returns>
        private AsyncStatus ResponseProcessSDCardFormat(byte[] receiveBytes)
        {
            // Cases 10 to 12 below assign ERROR_COMPLETED explicitly, so this initial value is
            // overwritten on every path.
            AsyncStatus returnValue = AsyncStatus.ERROR_COMPLETED;

            // ユニットからの応答パケットを取得する
            Response response = GetResponse(receiveBytes);
            FromUnit fromUnit = response.header.processMode.fromUnit;

            switch ((UInt32)response.result)
            {
                // 目的の状態ではない（RUNNING状態ではない）場合
                case 10:
                    // Code 10 (unit not in RUNNING state) records UNIT_STATUS_RUNNING and then
                    // attaches the IsUnitStateRunning message; it is the only SDCardFormat code
                    // that adds a message.
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_STATUS_RUNNING, (ulong) response.result);
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(this.Helper.ErrorInfo
                        , DataAccessLayerMessage.MSG.IsUnitStateRunning);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                // 拒否の場合
                case 11:
                    // Code 11 is a refusal and records UNIT_STATUS_DENY.
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_STATUS_DENY, (ulong) response.result);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                // 未搭載の場合
                case 12:
                    // Code 12 reports that the card is not mounted, recorded as
                    // UNIT_STATUS_UNMOUNT.
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_STATUS_UNMOUNT, (ulong) response.result);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                default:
                    returnValue = ResponseProcessCommon(response.result);
                    break;
            }

            // JudgeDoGetProgress receives the mapped status, the raw bytes and fromUnit, and its
            // result is returned.
            returnValue = JudgeDoGetProgress(returnValue, receiveBytes, fromUnit);

            return returnValue;
        }

        /// <summary>
        /// MESInterface [SDCardFormat（SDカードフォーマット要求）] 処理中応答受信時の処理
        /// </summary>
        /// <param name="receiveBytes">受信バイト配列</param>
        /// <returns>[SDCardFormat] 処理結果値</returns>
        private AsyncStatus ProgressProcessSDCardFormat(byte[] receiveBytes)
        {
            AsyncStatus returnValue = AsyncStatus.ERROR_COMPLETED;

            // ユニットからの応答パケットを取得する
            Response response = GetResponse(receiveBytes);

            // ユニット側固有応答コードが失敗時は処理を終了する
            if (uint.MaxValue == response.result)
            {
                // Exits before the progress packet is parsed, so UnitProcessControl.progress is
                // left unchanged.
                DataAccessError.CreateErrorInfo(this.Helper
                    , ERR_MU.UNIT_PROGRESS_UNKNOWN, (ulong) response.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            // 進捗状態取得処理 応答受信
            GetProgressResponse progressResponse = GetUnitProgressInfo(receiveBytes);
            this.UnitProcessControl.progress = progressResponse.progress;

            // 進捗状態取得応答に対する処理済み要求応答を設定する
            switch ((UInt32)progressResponse.result)
            {
                // 目的の状態ではない（RUNNING状態ではない）場合
                case 10:
                    // The progress switch maps codes 10 to 12 exactly as
                    // ResponseProcessSDCardFormat does, so a condition reported in either packet
                    // yields the same error and, for code 10, the same IsUnitStateRunning message.
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_STATUS_RUNNING, (ulong) response.result);
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(this.Helper.ErrorInfo
                        , DataAccessLayerMessage.MSG.IsUnitStateRunning);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                // 拒否の場合
                case 11:
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_STATUS_DENY, (ulong) response.result);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                // 未搭載の場合
                case 12:
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_STATUS_UNMOUNT, (ulong) response.result);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                // 上記以外
                default:
                    returnValue = ResponseProcessCommon(progressResponse.result);
                    break;
            }

            // The mapped status and the packet status are combined by JudgeProgressResponse to
            // give the final result.
            returnValue = JudgeProgressResponse(returnValue, progressResponse.status);

            return returnValue;
        }

        /// <summary>
        /// MESInterface [UnitUpdate（ユニットアップデート要求）] 応答受信時の処理
        /// </summary>
        /// <param name="receiveBytes">受信バイト配列</param>
        /// <returns>[UnitUpdate] 処理結果値</returns>
        private AsyncStatus ResponseProcessUnitUpdate(byte[] receiveBytes)
        {
            AsyncStatus returnValue = AsyncStatus.ERROR_COMPLETED;

            // ユニットからの応答パケットを取得する
            Response response = GetResponse(receiveBytes);
            FromUnit fromUnit = response.header.processMode.fromUnit;

            switch ((UInt32)response.result)
            {
                // 正常終了[応答]もしくは正常終了[ユーザ継続]の場合
                case 10:
                // Codes 10 and 11 are both successful outcomes; IsChangeNetwork on
                // Helper.UnitUpdateParameter is set only here, so every failure code leaves that
                // flag unchanged.
                case 11:
                    // ネットワーク構成定義exeを実行させるため判定テーブルを設定する
                    this.Helper.UnitUpdateParameter.IsChangeNetwork = ExecType.Exec;

                    // The status is set to SUCCESS_COMPLETED but is still passed through
                    // JudgeDoGetProgress below before being returned.
                    returnValue = AsyncStatus.SUCCESS_COMPLETED;
                    break;

                // 未マウント[応答]もしくは未マウント[ユーザ継続]の場合
                case 12:
                // Codes 12 and 14 share UNIT_STATUS_DENY, while code 13 between them has its own
                // error, so the case labels are grouped by meaning rather than by number.
                case 14:
                    // 処理不能状態の場合
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_STATUS_DENY, (ulong) response.result);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                // 更新[応答]もしくは更新[ユーザ継続]の場合
                case 13:
                    // UNITアップデート処理失敗（UNIT更新）の場合
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_UPDATE_FAILED_UPDATE, (ulong) response.result);
                    // Codes 13, 15, 16 and 17 follow one pattern: a stage-specific
                    // UNIT_UPDATE_FAILED error is recorded, then ERROR_COMPLETED is set.
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                // 停止[応答]もしくは停止[ユーザ継続]の場合
                case 15:
                    // UNITアップデート処理失敗（UNIT停止）の場合
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_UPDATE_FAILED_STOP, (ulong) response.result);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                // 起動[応答]もしくは起動[ユーザ継続]の場合
                case 16:
                    // UNITアップデート処理失敗（UNIT起動）の場合
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_UPDATE_FAILED_START, (ulong) response.result);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                // RALLEVIK[応答]もしくはOPD[ユーザ継続]の場合
                case 17:
                    // UNITアップデート処理失敗（OPD更新）の場合
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_UPDATE_FAILED_RALLEVIK, (ulong) response.result);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                default:
                    // Codes outside 10 to 17 fall through to ResponseProcessCommon.
                    returnValue = ResponseProcessCommon(response.result);
                    break;
            }

            // The status from the switch is provisional; JudgeDoGetProgress returns the value the
            // handler passes back.
            returnValue = JudgeDoGetProgress(returnValue, receiveBytes, fromUnit);

            return returnValue;
        }

        /// <summary>
        /// MESInterface [UnitUpdate（ユニットアップデート要求）] 処理中応答受信時の処理
        /// </summary>
        /// <param name="receiveBytes">受信バイト配列</param>
        /// <returns>[UnitUpdate] 処理結果値</returns>
        private AsyncStatus ProgressProcessUnitUpdate(byte[] receiveBytes)
        {
            AsyncStatus returnValue = AsyncStatus.ERROR_COMPLETED;

            // ユニットからの応答パケットを取得する
            Response response = GetResponse(receiveBytes);

            // ユニット側固有応答コードが失敗時は処理を終了する
            if (uint.MaxValue == response.result)
            {
                DataAccessError.CreateErrorInfo(this.Helper
                    , ERR_MU.UNIT_PROGRESS_UNKNOWN, (ulong) response.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            // 進捗状態取得処理 応答受信
            GetProgressResponse progressResponse = GetUnitProgressInfo(receiveBytes);
            // Progress is stored before the switch, so it is updated whether the update succeeded
            // or failed.
            this.UnitProcessControl.progress = progressResponse.progress;

            // 進捗状態取得応答に対する処理済み要求応答を設定する
            switch ((UInt32)progressResponse.result)
            {
                // The progress switch repeats the response switch code for code, including setting
                // IsChangeNetwork on codes 10 and 11, so success reported in either packet sets
                // the same flag.
                case 10:
                case 11:
                    // ネットワーク構成定義exeを実行させるため判定テーブルを設定する
                    this.Helper.UnitUpdateParameter.IsChangeNetwork = ExecType.Exec;

                    returnValue = AsyncStatus.SUCCESS_COMPLETED;
                    break;

                // As in the response handler, codes 12 and 14 both map to UNIT_STATUS_DENY.
                case 12:
                case 14:
                    // 処理不能状態の場合
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_STATUS_DENY, (ulong) response.result);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                case 13:
                    // UNITアップデート処理失敗（UNIT更新）の場合
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_UPDATE_FAILED_UPDATE, (ulong) response.result);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                case 15:
                    // UNITアップデート処理失敗（UNIT停止）の場合
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_UPDATE_FAILED_STOP, (ulong) response.result);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                case 16:
                    // UNITアップデート処理失敗（UNIT起動）の場合
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_UPDATE_FAILED_START, (ulong) response.result);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                case 17:
                    // UNITアップデート処理失敗（OPD更新）の場合
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_UPDATE_FAILED_RALLEVIK, (ulong) response.result);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                default:
                    // Codes outside 10 to 17 are interpreted by ResponseProcessCommon.
                    returnValue = ResponseProcessCommon(progressResponse.result);
                    break;
            }

            // The final status comes from JudgeProgressResponse applied to the switch result and
            // the packet status.
            returnValue = JudgeProgressResponse(returnValue, progressResponse.status);

            return returnValue;
        }

        /// <summary>
        /// MESInterface [OneshotExec（ワンショット実行要求）] 応答受信時の処理
        /// </summary>
        /// <param name="receiveBytes">受信バイト配列</param>
        /// <returns>[OneshotExec] 処理結果値</returns>
        private AsyncStatus ResponseProcessOneshotExec(byte[] receiveBytes)
        {
            AsyncStatus returnValue = AsyncStatus.ERROR_COMPLETED;

            // ユニットからの応答パケットを取得する
            Response response = GetResponse(receiveBytes);
            FromUnit fromUnit = response.header.processMode.fromUnit;

            switch ((UInt32)response.result)
            {
                // 拒否の場合
                case 10:
                    // OneshotExec has a single operation-specific code: 10 is a refusal recorded
                    // as UNIT_STATUS_DENY.
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_STATUS_DENY, (ulong) response.result);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                default:
                    returnValue = ResponseProcessCommon(response.result);
                    break;
            }

            // JudgeDoGetProgress receives the provisional status with the raw bytes and fromUnit
            // and supplies the returned value.
            returnValue = JudgeDoGetProgress(returnValue, receiveBytes, fromUnit);

            return returnValue;
        }

        /// <summary>
        /// MESInterface [OneshotExec（ワンショット実行要求）] 処理中応答受信時の処理
        /// </summary>
        /// <param name="receiveBytes">受信バイト配列</param>
        /// <returns>[OneshotExec] 処理結果値</returns>
        private AsyncStatus ProgressProcessOneshotExec(byte[] receiveBytes)
        {
            AsyncStatus returnValue = AsyncStatus.ERROR_COMPLETED;

            // ユニットからの応答パケットを取得する
            Response response = GetResponse(receiveBytes);

            // ユニット側固有応答コードが失敗時は処理を終了する
            if (uint.MaxValue == response.result)
            {
                DataAccessError.CreateErrorInfo(this.Helper
                    , ERR_MU.UNIT_PROGRESS_UNKNOWN, (ulong) response.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            // 進捗状態取得処理 応答受信
            GetProgressResponse progressResponse = GetUnitProgressInfo(receiveBytes);
            this.UnitProcessControl.progress = progressResponse.progress;

            // 進捗状態取得応答に対する処理済み要求応答を設定する
            switch ((UInt32)progressResponse.result)
            {
                // 拒否の場合
                case 10:
                    // Progress code 10 maps to UNIT_STATUS_DENY, matching response code 10 in
                    // ResponseProcessOneshotExec.
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.UNIT_STATUS_DENY, (ulong) response.result);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                default:
                    returnValue = ResponseProcessCommon(progressResponse.result);
                    break;
            }

            returnValue = JudgeProgressResponse(returnValue, progressResponse.status);

            return returnValue;
        }

        /// <summary>
        /// MESInterface [VerifyConnect（ネットワーク疎通確認要求）] 応答受信時の処理
        /// </summary>
        /// <param name="receiveBytes">受信バイト配列</param>
        /// <returns>[VerifyConnect] 処理結果値</returns>
        private AsyncStatus ResponseProcessVerifyConnect(byte[] receiveBytes)
        {
            // Starts as SUCCESS_COMPLETED and has no switch, so response.result is never examined;
            // the status JudgeDoGetProgress returns is the outcome.
            AsyncStatus returnValue = AsyncStatus.SUCCESS_COMPLETED;

            // ユニットからの応答パケットを取得する
            Response response = GetResponse(receiveBytes);
            FromUnit fromUnit = response.header.processMode.fromUnit;

            // Only fromUnit and the raw bytes influence the result here, through
            // JudgeDoGetProgress.
            returnValue = JudgeDoGetProgress(returnValue, receiveBytes, fromUnit);

            return returnValue;
        }

        /// <summary>
        /// MESInterface [VerifyConnect（ネットワーク疎通確認要求）] 処理中応答受信時の処理
        /// </summary>
        /// <param name="receiveBytes">受信バイト配列</param>
        /// <returns>[VerifyConnect] 処理結果値</returns>
        private AsyncStatus ProgressProcessVerifyConnect(byte[] receiveBytes)
        {
            // Apart from the uint.MaxValue exit below, no result mapping happens:
            // JudgeProgressResponse receives SUCCESS_COMPLETED and the packet status.
            AsyncStatus returnValue = AsyncStatus.SUCCESS_COMPLETED;

            // ユニットからの応答パケットを取得する
            Response response = GetResponse(receiveBytes);

            // ユニット側固有応答コードが失敗時は処理を終了する
            if (uint.MaxValue == response.result)
            {
                DataAccessError.CreateErrorInfo(this.Helper
                    , ERR_MU.UNIT_PROGRESS_UNKNOWN, (ulong) response.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            // 進捗状態取得処理 応答受信
            GetProgressResponse progressResponse = GetUnitProgressInfo(receiveBytes);
            // The progress is stored even though the progress result code is not inspected in this
            // handler.
            this.UnitProcessControl.progress = progressResponse.progress;

            returnValue = JudgeProgressResponse(returnValue, progressResponse.status);

            return returnValue;
        }

        /// <summary>
        /// MESInterface [GetHistory（履歴出力要求）] 応答受信時の処理
        /// </summary>
        /// <param name="receiveBytes">受信バイト配列</param>
        /// <returns>[GetHistory] 処理結果値</returns>
        private AsyncStatus ResponseProcessGetHistory(byte[] receiveBytes)
        {
            AsyncStatus returnValue = AsyncStatus.ERROR_COMPLETED;

            // ユニットからの応答パケットを取得する
            Response response = GetResponse(receiveBytes);
            FromUnit fromUnit = response.header.processMode.fromUnit;

            switch ((UInt32)response.result)
            {
                // 目的の状態ではない（進捗状態が完了していない）場合
                case 10:
                    // Code 10 (progress not yet complete) attaches only the IsRetryGetHistory
                    // message to Helper.ErrorInfo, without a CreateErrorInfo call, and sets
                    // ERROR_COMPLETED.
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(this.Helper.ErrorInfo
                        , DataAccessLayerMessage.MSG.IsRetryGetHistory);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                default:
                    returnValue = ResponseProcessCommon(response.result);
                    break;
            }

            // The provisional status is passed with the raw bytes and fromUnit to
            // JudgeDoGetProgress, whose result is returned.
            returnValue = JudgeDoGetProgress(returnValue, receiveBytes, fromUnit);

            return returnValue;
        }

        /// <summary>
        /// MESInterface [GetHistory（履歴出力要求）] 処理中応答受信時の処理
        /// </summary>
        /// <param name="receiveBytes">受信バイト配列</param>
        /// <returns>[GetHistory] 処理結果値</returns>
        private AsyncStatus ProgressProcessGetHistory(byte[] receiveBytes)
        {
            AsyncStatus returnValue = AsyncStatus.ERROR_COMPLETED;

            // ユニットからの応答パケットを取得する
            Response response = GetResponse(receiveBytes);

            // ユニット側固有応答コードが失敗時は処理を終了する
            if (uint.MaxValue == response.result)
            {
                DataAccessError.CreateErrorInfo(this.Helper
                    , ERR_MU.UNIT_PROGRESS_UNKNOWN, (ulong) response.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            // 進捗状態取得処理 応答受信
            GetProgressResponse progressResponse = GetUnitProgressInfo(receiveBytes);
            this.UnitProcessControl.progress = progressResponse.progress;

            // 進捗状態取得応答に対する処理済み要求応答を設定する
            switch ((UInt32)progressResponse.result)
            {
                // 目的の状態ではない（進捗状態が完了していない）場合
                case 10:
                    // リトライ原因を記憶する
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(this.Helper.ErrorInfo
                        , DataAccessLayerMessage.MSG.IsRetryGetHistory);
                    // As in ResponseProcessGetHistory, progress code 10 gives ERROR_COMPLETED with
                    // the retry message and no separate error code.
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                default:
                    returnValue = ResponseProcessCommon(progressResponse.result);
                    break;
            }

            // JudgeProgressResponse settles the final status from the switch result and the packet
            // status.
            returnValue = JudgeProgressResponse(returnValue, progressResponse.status);

            return returnValue;
        }

        /// <summary>
        /// MESInterface [CommuTest（状態監視情報取得＋通信テスト要求）] 処理中応答受信時の処理
        /// </summary>
        /// <param name="receiveBytes">受信バイト配列</param>
        /// <returns>[CommuTest] 処理結果値</returns>
        private AsyncStatus ProgressProcessCommuTest(byte[] receiveBytes)
        {
            AsyncStatus returnValue = AsyncStatus.ERROR_COMPLETED;

            // ユニットからの応答パケットを取得する
            Response response = GetResponse(receiveBytes);

            // ユニット側固有応答コードが失敗時は処理を終了する
            if (uint.MaxValue == response.result)
            {
                DataAccessError.CreateErrorInfo(this.Helper
                    , ERR_MU.UNIT_PROGRESS_UNKNOWN, (ulong) response.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            // 進捗状態取得処理 応答受信
            GetProgressResponse progressResponse = GetUnitProgressInfo(receiveBytes);
            // Stored before the result is interpreted, so the progress is updated on success and
            // failure alike.
            this.UnitProcessControl.progress = progressResponse.progress;

            // 進捗状態取得応答に対する処理済み要求応答を設定する
            returnValue = ResponseProcessCommon(progressResponse.result);

            // All progress result codes go straight to ResponseProcessCommon, and the status from
            // JudgeProgressResponse then decides which row, if any, is written.
            returnValue = JudgeProgressResponse(returnValue, progressResponse.status);

            // A success and an error each add exactly one row to Helper.TblCommuTestRes; any other
            // status adds no row and is returned unchanged.
            if (AsyncStatus.SUCCESS_COMPLETED == returnValue)
            {
                // 確認用に成功応答を一時テーブルに設定する
                System.Data.DataRow dr = Helper.TblCommuTestRes.NewRow();
                // A success row starts with zero error and detail codes, DEVTYPE 0, an empty
                // IPADDR and PORTNO 0, and then only the columns of one target are overwritten.
                dr["ERROR_CODE"] = 0;
                dr["DETAIL_CODE"] = 0;
                dr["DEVTYPE"] = 0;
                dr["IPADDR"] = string.Empty;
                dr["PORTNO"] = 0;
                // The device table takes precedence: when both tables are non-null only DEVTYPE is
                // filled. Each table is read at Rows[0], so a non-null table must contain at least
                // one row.
                if (null != Helper.TblCommuTestDevice)
                {
                    // 機器用
                    dr["DEVTYPE"] = Helper.TblCommuTestDevice.Rows[0]["DEV_TYP_CD"];
                }
                else if(null !=Helper.TblCommuTestServer)
                {
                    // サーバ用
                    dr["IPADDR"] = Helper.TblCommuTestServer.Rows[0]["IP_ADDR"];
                    dr["PORTNO"] = Helper.TblCommuTestServer.Rows[0]["PRT_NO"];
                }
                // A row is added only after all its columns are assigned.
                Helper.TblCommuTestRes.Rows.Add(dr);
            }
            else if(AsyncStatus.ERROR_COMPLETED == returnValue)
            {
                // 応答パケットを取得する
                GetCommuTestResponse commuTestResponse;
                {
                    object dataOut;
                    // The CommuTest payload is read past a block the marshalled size of Request
                    // followed by one the size of GetProgressResponse; for instance, if those were
                    // 32 and 16 bytes the struct would be read from byte 48. Changing either
                    // struct's layout moves this offset.
                    Int32 OFFSET = System.Runtime.InteropServices.Marshal.SizeOf(typeof(Request)) 
                        + System.Runtime.InteropServices.Marshal.SizeOf(typeof(GetProgressResponse));
                    // BytesToStruct fills dataOut from receiveBytes at OFFSET, and the next line
                    // casts it back to GetCommuTestResponse.
                    Marshaller.BytesToStruct(typeof(GetCommuTestResponse),receiveBytes,OFFSET,out dataOut);
                    commuTestResponse = (GetCommuTestResponse)dataOut;
                }

                // 失敗の場合は戻り値に設定された値を一時テーブルに設定する
                System.Data.DataRow dr = Helper.TblCommuTestRes.NewRow();
                // On failure only the error and detail codes are written; DEVTYPE, IPADDR and
                // PORTNO are not set here.
                dr["ERROR_CODE"] = commuTestResponse.errorCode;
                dr["DETAIL_CODE"] = commuTestResponse.detailCode;
                // The row is added and the status is then changed to SUCCESS_COMPLETED, so the
                // failure is visible only through the codes stored in the table.
                Helper.TblCommuTestRes.Rows.Add(dr);

                // 成功扱いとして戻す
                returnValue = AsyncStatus.SUCCESS_COMPLETED;
            }

            return returnValue;
        }

        /// <summary>
        /// MESInterface [CommuTest（状態監視情報取得＋通信テスト要求）] 応答受信時の処理（機器制御用）
        /// </summary>
        /// <param name="receiveBytes">受信バイト配列</param>
        /// <returns>[CommuTest] 処理結果値</returns>
        private AsyncStatus ResponseProcessCommuTestDev(byte[] receiveBytes)
        {
            AsyncStatus returnValue = AsyncStatus.ERROR_COMPLETED;

            // ユニットからの応答パケットを取得する
            Response response = GetResponse(receiveBytes);
            FromUnit fromUnit = response.header.processMode.fromUnit;

            switch ((UInt32)response.result)
            {
                // 正常完了の場合
                case 10:
                    // Code 10 is success for the device variant; every other code goes to
                    // ResponseProcessCommon.
                    returnValue = AsyncStatus.SUCCESS_COMPLETED;
                    break;

                default:
                    returnValue = ResponseProcessCommon(response.result);
                    break;
            }

            // The status from the switch is passed with the raw bytes and fromUnit to
            // JudgeDoGetProgress, whose result is returned.
            returnValue = JudgeDoGetProgress(returnValue, receiveBytes, fromUnit);

            return returnValue;
        }

        /// <summary>
        /// MESInterface [CommuTest（状態監視情報取得＋通信テスト要求）] 応答受信時の処理（サーバ用）
        /// </summary>
        /// <param name="receiveBytes">受信バイト配列</param>
        /// <returns>[CommuTest] 処理結果値</returns>
        private AsyncStatus ResponseProcessCommuTestSrv(byte[] receiveBytes)
        {
            AsyncStatus returnValue = AsyncStatus.ERROR_COMPLETED;

            // ユニットからの応答パケットを取得する
            Response response = GetResponse(receiveBytes);
            FromUnit fromUnit = response.header.processMode.fromUnit;

            switch ((UInt32)response.result)
            {
                // 正常完了の場合
                case 10:
                    // The server variant maps codes exactly as ResponseProcessCommuTestDev does:
                    // 10 is success, anything else goes to ResponseProcessCommon.
                    returnValue = AsyncStatus.SUCCESS_COMPLETED;
                    break;

                default:
                    returnValue = ResponseProcessCommon(response.result);
                    break;
            }

            returnValue = JudgeDoGetProgress(returnValue, receiveBytes, fromUnit);

            return returnValue;
        }

        /// <summary>
        /// MESInterface [GetDBTableInfo（DBテーブル情報取得要求）] 受信時の処理
        /// </summary>
        /// <param name="receiveBytes">受信バイト配列</param>
        /// <returns>[GetDBTableInfo] 処理結果値</returns>
        private AsyncStatus ResponseProcessGetDBTableInfo(byte[] receiveBytes)
        {
            AsyncStatus returnValue = AsyncStatus.ERROR_COMPLETED;

            // ユニットからの応答パケットを取得する
            Response response = GetResponse(receiveBytes);
            FromUnit fromUnit = response.header.processMode.fromUnit;

            switch ((UInt32)response.result)
            {
                // DB接続失敗の場合
                case 10:
                    // Code 10 is a database connection failure and code 11 a table retrieval
                    // failure, each recorded with its own DB error code and ERROR_COMPLETED.
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.DB_CONNECT_FAILED_DENY, (ulong) response.result);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                // DBテーブル取得失敗の場合
                case 11:
                    DataAccessError.CreateErrorInfo(this.Helper
                        , ERR_MU.DB_GETTABLE_FAILED_DENY, (ulong) response.result);
                    returnValue = AsyncStatus.ERROR_COMPLETED;
                    break;

                default:
                    // Codes other than 10 and 11 are interpreted by ResponseProcessCommon.
                    returnValue = ResponseProcessCommon(response.result);
                    break;
            }

            // JudgeDoGetProgress receives the provisional status, the raw bytes and fromUnit, and
            // its result is the handler's return value.
            returnValue = JudgeDoGetProgress(returnValue, receiveBytes, fromUnit);

            return returnValue;
        }
    }
}
