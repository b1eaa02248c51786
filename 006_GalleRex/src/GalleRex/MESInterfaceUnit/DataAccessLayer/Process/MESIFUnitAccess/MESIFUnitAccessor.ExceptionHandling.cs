/*
 * Turns replies from a target unit and errors thrown by the unit clients into status values and
 * error records. A reply goes through ResponseProcess, which reads the header and result, and then
 * through JudgeDoGetProgress, which on success saves the bytes in Helper and may set
 * UnitProcessControl.doGetProgress from the FromUnit2DoFunc table. Progress replies are decoded by
 * GetUnitProgressInfo, and JudgeProgressResponse turns a progress state of 1 into RETRY. Each
 * exception handler maps a client error code to an ERR_MU category for one kind of operation,
 * records it through DataAccessError.CreateErrorInfo with Helper and the raw code, and returns 0.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    partial class MESIFUnitAccessor
    {
        #region メソッド

        /// <summary>
        /// 進捗取得応答データ受信処理
        /// </summary>
        /// <param name="reciveBytes">受信データ</param>
        /// <returns>進捗取得応答(DataAccessLayer用)</returns>
        private GetProgressResponse GetUnitProgressInfo(byte[] reciveBytes)
        {
            // The instance created here is replaced by the converted result before it is returned,
            // so its initial field values never reach the caller.
            GetProgressResponse responseProgress = new GetProgressResponse();

            // ユニット間情報ヘッダサイズを取得
            int headerSize = Marshal.SizeOf(typeof(Response));
            // The marshalled size of the Response header goes to BytesToStruct with the received
            // buffer, so the progress data is read as following a header of that size rather than
            // from byte 0.
            object getProgress;
            // 処理対象ユニットがA-MGから受け取った実行結果＋進捗割合データをDataAccessLayerで扱える形に変換
            Marshaller.BytesToStruct(typeof(GetProgressResponse), reciveBytes, headerSize, out getProgress);
            // The conversion hands back an object, so the result is cast to GetProgressResponse
            // here. The cast throws if the object is of another type.
            responseProgress = (GetProgressResponse)getProgress;

            return responseProgress;
        }

        /// <summary>
        /// 処理状態通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UnitAccess_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // 進捗率
            Progress = (ushort)e.ProgressPercentage;
            string state = (string)e.UserState;
        }

        /// <summary>
        /// UnitManageClientException処理(ユニット間情報接続用)
        /// </summary>
        /// <param name="umcex"></param>
        /// <returns></returns>
        internal ushort UMCExceptionConnect( UnitManageClientException umcex )
        {
            // Every path through the switch assigns errId, so it is always set before
            // CreateErrorInfo uses it.
            CM.ERR_MU errId;
            switch( umcex.ErrorCode )
            {
                // The common failure and the three routing failures (send, receive, connect) are
                // all reported as a routing failure of the connect.
                case UnitManageClientError.AccessFailedCommon:
                case UnitManageClientError.AccessFailedSendRouting:
                case UnitManageClientError.AccessFailedReceiveRouting:
                case UnitManageClientError.AccessFailedConnectRouting:
                    errId = CM.ERR_MU.CONNECT_FAILED_ROUTING;
                    break;
                // A linking failure is reported as the connection count limit having been reached,
                // separate from the other unit errors.
                case UnitManageClientError.AccessFailedLinking:
                    errId = CM.ERR_MU.CONNECT_FAILED_MAXCOUNT;
                    break;
                // Application, peer, tool application, unknown data, unit and unit parameter
                // failures all count as the unit refusing the connection.
                case UnitManageClientError.AccessFailedApplication:
                case UnitManageClientError.AccessFailedPeer:
                case UnitManageClientError.AccessFailedToolApp:
                case UnitManageClientError.AccessFailedUnkownData:
                case UnitManageClientError.AccessFailedUnit:
                case UnitManageClientError.AccessFailedUnitParam:
                    errId = CM.ERR_MU.CONNECT_FAILED_UNITDENY;
                    break;
                // Memory and timeout are named only for clarity. They get the same UNKNOWN
                // category as any code not listed above, for example AccessFailedLocal.
                case UnitManageClientError.AccessFailedMemory:
                case UnitManageClientError.AccessFailedTimeout:
                default:
                    errId = CM.ERR_MU.CONNECT_FAILED_UNKNOWN;
                    break;
            }
            // The raw client error code is widened to ulong and stored beside the mapped category,
            // so the original cause is kept with the error.
            DataAccessError.CreateErrorInfo( Helper, errId, (ulong)umcex.ErrorCode );
            // The result is 0 whatever the error code, so callers can return it directly as their
            // failure value.
            return 0;
        }

        /// <summary>
        /// UnitManageClientException処理(ユニット間情報切断用)
        /// </summary>
        /// <param name="umcex"></param>
        /// <returns></returns>
        internal ushort UMCExceptionDisconnect( UnitManageClientException umcex )
        {
            CM.ERR_MU errId;
            switch( umcex.ErrorCode )
            {
                // Only the common and send-routing failures count as routing errors on disconnect.
                // Receive and connect routing failures fall to UNKNOWN here, unlike in
                // UMCExceptionConnect.
                case UnitManageClientError.AccessFailedCommon:
                case UnitManageClientError.AccessFailedSendRouting:
                    errId = CM.ERR_MU.DISCONNECT_FAILED_ROUTING;
                    break;
                // AccessFailedMemory is named only for clarity. It ends up in the same UNKNOWN
                // category as the default.
                case UnitManageClientError.AccessFailedMemory:
                default:
                    errId = CM.ERR_MU.DISCONNECT_FAILED_UNKNOWN;
                    break;
            }
            // Same recording as in the connect handler, using the DISCONNECT categories.
            DataAccessError.CreateErrorInfo( Helper, errId, (ulong)umcex.ErrorCode );
            return 0;
        }

        /// <summary>
        /// UnitLookupClientException処理(ユニット間情報照合用)
        /// </summary>
        /// <param name="ulcex"></param>
        /// <returns></returns>
        internal ushort ULCExceptionLookup( UnitLookupClientException ulcex )
        {
            CM.ERR_MU errId;
            switch( ulcex.ErrorCode )
            {
                // In C# the place of default among the case labels does not matter. Any code other
                // than the three named below maps to LOOKUP_FAILED_UNKNOWN.
                default:
                    errId = CM.ERR_MU.LOOKUP_FAILED_UNKNOWN;
                    break;
                // A memory failure gets the same category as the default. It is listed on its own,
                // but the result is identical.
                case UnitLookupClientError.AccessFailedMemory:
                    errId = CM.ERR_MU.LOOKUP_FAILED_UNKNOWN;
                    break;
                // A failure on the unit or on a unit parameter is the only case reported as the
                // unit refusing the lookup.
                case UnitLookupClientError.AccessFailedUnitParam:
                case UnitLookupClientError.AccessFailedUnit:
                    errId = CM.ERR_MU.LOOKUP_FAILED_UNITDENY;
                    break;
            }
            DataAccessError.CreateErrorInfo( Helper, errId, (ulong)ulcex.ErrorCode );
            return 0;
        }

        /// <summary>
        /// UnitManageClientException処理(ユニット間情報ファイル読出し要求用)
        /// </summary>
        /// <param name="umcex"></param>
        /// <returns></returns>
        internal ushort UMCExceptionGetFile( UnitManageClientException umcex )
        {
            CM.ERR_MU errId;
            switch( umcex.ErrorCode )
            {
                // The four common and routing failures map to FILE_READ_FAILED_ROUTING, the same
                // grouping the connect handler uses.
                case UnitManageClientError.AccessFailedCommon:
                case UnitManageClientError.AccessFailedSendRouting:
                case UnitManageClientError.AccessFailedReceiveRouting:
                case UnitManageClientError.AccessFailedConnectRouting:
                    errId = CM.ERR_MU.FILE_READ_FAILED_ROUTING;
                    break;
                case UnitManageClientError.AccessFailedApplication:
                case UnitManageClientError.AccessFailedPeer:
                // Unlike the connect handler, AccessFailedLocal counts as a unit refusal here,
                // while unit parameter and unknown data failures fall to UNKNOWN.
                case UnitManageClientError.AccessFailedUnit:
                case UnitManageClientError.AccessFailedLocal:
                    errId = CM.ERR_MU.FILE_READ_FAILED_UNITDENY;
                    break;
                // All eight file-transfer codes on the input or output file side, including a
                // missing transfer file, are reported as FILE_READ_FAILED_TOOLDENY.
                case UnitManageClientError.AccessTransferFileNone:
                case UnitManageClientError.AccessTransferCreateFailedInputFileDir:
                case UnitManageClientError.AccessTransferCreateFailedInputFile:
                case UnitManageClientError.AccessTransferOutputFileNotSettings:
                case UnitManageClientError.AccessTransferCreateFailedOutputFile:
                case UnitManageClientError.AccessTransferReadFailedOutputFile:
                case UnitManageClientError.AccessTransferWriteFailedOutputFile:
                case UnitManageClientError.AccessTransferMemoryFailedOutputFile:
                    errId = CM.ERR_MU.FILE_READ_FAILED_TOOLDENY;
                    break;
                default:
                    errId = CM.ERR_MU.FILE_READ_FAILED_UNKNOWN;
                    break;
            }
            DataAccessError.CreateErrorInfo( Helper, errId, (ulong)umcex.ErrorCode );
            return 0;
        }

        /// <summary>
        /// UnitManageClientException処理(ユニット間情報ファイル送信要求用/ユニット間情報メッセージ送信要求用)
        /// </summary>
        /// <param name="umcex"></param>
        /// <returns></returns>
        internal ushort UMCExceptionPutFile( UnitManageClientException umcex )
        {
            CM.ERR_MU errId;
            switch( umcex.ErrorCode )
            {
                // AccessFailedConnectRouting is not in this group, so a connect routing failure
                // during a send falls to FILE_WRITE_FAILED_UNKNOWN.
                case UnitManageClientError.AccessFailedCommon:
                case UnitManageClientError.AccessFailedSendRouting:
                case UnitManageClientError.AccessFailedReceiveRouting:
                    errId = CM.ERR_MU.FILE_WRITE_FAILED_ROUTING;
                    break;
                // A memory failure has its own category when writing, whereas the read handler
                // sends it to UNKNOWN.
                case UnitManageClientError.AccessFailedMemory:
                    errId = CM.ERR_MU.FILE_WRITE_FAILED_MEMORYLESS;
                    break;
                case UnitManageClientError.AccessFailedApplication:
                case UnitManageClientError.AccessFailedPeer:
                case UnitManageClientError.AccessFailedUnitParam:
                case UnitManageClientError.AccessFailedUnit:
                case UnitManageClientError.AccessFailedUnkownData:
                    errId = CM.ERR_MU.FILE_WRITE_FAILED_UNITDENY;
                    break;
                // A missing transfer file, a flash file that already exists, a full disk and the
                // output file limit being exceeded all map to FILE_WRITE_FAILED_FILEDENY.
                case UnitManageClientError.AccessTransferFileNone:
                case UnitManageClientError.AccessTransferFlashFileExistDeny:
                case UnitManageClientError.AccessTransferDiskFull:
                case UnitManageClientError.AccessTransferOutputFileLimitOver:
                    errId = CM.ERR_MU.FILE_WRITE_FAILED_FILEDENY;
                    break;
                // A refused overwrite of a flash file is the one transfer code kept apart, as
                // FILE_WRITE_FAILED_DISKDENY.
                case UnitManageClientError.AccessTransferFlashFileOverwriteDeny:
                    errId = CM.ERR_MU.FILE_WRITE_FAILED_DISKDENY;
                    break;
                default:
                    errId = CM.ERR_MU.FILE_WRITE_FAILED_UNKNOWN;
                    break;
            }
            DataAccessError.CreateErrorInfo( Helper, errId, (ulong)umcex.ErrorCode );
            return 0;
        }

        /// <summary>
        /// UnitManageClientException処理(実行要求用)
        /// </summary>
        /// <param name="umcex"></param>
        /// <returns></returns>
        internal ushort UMCExceptionExecRequest( UnitManageClientException umcex )
        {
            CM.ERR_MU errId;
            switch( umcex.ErrorCode )
            {
                // The grouping matches UMCExceptionPutFile case for case, but the results are the
                // SEND_MESSAGE categories.
                case UnitManageClientError.AccessFailedCommon:
                case UnitManageClientError.AccessFailedSendRouting:
                case UnitManageClientError.AccessFailedReceiveRouting:
                    errId = CM.ERR_MU.SEND_MESSAGE_FAILED_ROUTING;
                    break;
                case UnitManageClientError.AccessFailedMemory:
                    errId = CM.ERR_MU.SEND_MESSAGE_FAILED_MEMORYLESS;
                    break;
                case UnitManageClientError.AccessFailedApplication:
                case UnitManageClientError.AccessFailedPeer:
                case UnitManageClientError.AccessFailedUnitParam:
                case UnitManageClientError.AccessFailedUnit:
                case UnitManageClientError.AccessFailedUnkownData:
                    errId = CM.ERR_MU.SEND_MESSAGE_FAILED_UNITDENY;
                    break;
                case UnitManageClientError.AccessTransferFileNone:
                case UnitManageClientError.AccessTransferFlashFileExistDeny:
                case UnitManageClientError.AccessTransferDiskFull:
                case UnitManageClientError.AccessTransferOutputFileLimitOver:
                    errId = CM.ERR_MU.SEND_MESSAGE_FAILED_FILEDENY;
                    break;
                // As in the send handler, only a refused flash overwrite maps to the DISKDENY
                // category.
                case UnitManageClientError.AccessTransferFlashFileOverwriteDeny:
                    errId = CM.ERR_MU.SEND_MESSAGE_FAILED_DISKDENY;
                    break;
                default:
                    errId = CM.ERR_MU.SEND_MESSAGE_FAILED_UNKNOWN;
                    break;
            }
            // The recording and the return of 0 work the same way as in the other handlers.
            DataAccessError.CreateErrorInfo( Helper, errId, (ulong)umcex.ErrorCode );
            return 0;
        }

        /// <summary>
        /// 処理対象ユニットからの応答処理
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <returns></returns>
        private AsyncStatus ResponseProcess(byte[] receiveBytes)
        {
            // The initial ERROR_COMPLETED is always overwritten by the result judgement below. It
            // only gives status a defined value.
            AsyncStatus status = AsyncStatus.ERROR_COMPLETED;
            // 実行結果ビット解析
            Response responseStatus = GetResponse(receiveBytes);
            // The sending unit is taken from the header's process mode before the result is
            // judged, because JudgeDoGetProgress uses it to look up FromUnit2DoFunc.
            FromUnit from = responseStatus.header.processMode.fromUnit;
            // 実行結果の判定
            status = ResponseProcessCommon(responseStatus.result);
            // 進捗情報取得要求が必要か判定
            status = JudgeDoGetProgress(status, receiveBytes, from);

            // The status returned is the one from ResponseProcessCommon, unchanged, since
            // JudgeDoGetProgress only sets flags.
            return status;
        }

        /// <summary>
        /// 進捗情報取得要求が必要か判定
        /// </summary>
        /// <param name="status">実行結果の判定結果</param>
        /// <param name="receiveBytes">受信データ</param>
        /// <param name="target"></param>
        /// <returns></returns>
        private AsyncStatus JudgeDoGetProgress(AsyncStatus status, byte[] receiveBytes, FromUnit target)
        {
            // Only the copy cmpStatus is switched on. The status passed in is returned as it came.
            AsyncStatus cmpStatus = status;
            switch (cmpStatus)
            {
                // On success the raw reply is kept through Helper.SetResponseBuffer before the
                // progress check, so it is there for later reading.
                case AsyncStatus.SUCCESS_COMPLETED:
                    // 処理対象ユニットからの応答に対するデータ保存
                    Helper.SetResponseBuffer(receiveBytes);
                    // (ユニット間情報ファイル読出し/ファイル書込み)実行応答時は進捗取得が必要
                    if (MESIFUnitAccessHelper.FromUnit2DoFunc.ContainsKey(target) &&
                        MESIFUnitAccessHelper.FromUnit2DoFunc[target][0] != 0)
                    {
                        // Element 0 of the unit's FromUnit2DoFunc entry decides for a successful
                        // reply. For example, an entry of {1, 0} sets the flag on success but not
                        // on failure. A unit missing from the table never sets it.
                        UnitProcessControl.doGetProgress = true;
                    }
                    break;
                // Every status other than SUCCESS_COMPLETED uses element 1 of the same entry
                // instead.
                default:
                    if (MESIFUnitAccessHelper.FromUnit2DoFunc.ContainsKey(target) &&
                        MESIFUnitAccessHelper.FromUnit2DoFunc[target][1] != 0)
                    {
                        // The flag is only ever set to true in this method, never cleared, so
                        // resetting it is up to other code.
                        UnitProcessControl.doGetProgress = true;
                    }
                    break;
            }
            // The status returned is always the same as the one passed in.
            return status;
        }

        /// <summary>
        /// 進捗情報取得応答の実行結果判定
        /// </summary>
        /// <param name="status"></param>
        /// <param name="progress"></param>
        /// <returns></returns>
        private AsyncStatus JudgeProgressResponse(AsyncStatus status, uint progress)
        {
            // A status other than SUCCESS_COMPLETED skips the check and is returned unchanged.
            AsyncStatus cmpStatus = status;
            if (AsyncStatus.SUCCESS_COMPLETED == status)
            {
                // Only a progress value of exactly 1 ("in process") becomes RETRY. For example, 0
                // or 2 returns SUCCESS_COMPLETED.
                if (1u == progress)
                {
                    // 進捗取得状態が"処理中"
                    cmpStatus = AsyncStatus.RETRY;
                }
                else
                {
                    // 進捗取得状態が"処理中"以外は、成功完了扱い
                    cmpStatus = AsyncStatus.SUCCESS_COMPLETED;
                }
            }
            // The result is RETRY, SUCCESS_COMPLETED or the incoming non-success status.
            return cmpStatus;
        }
        #endregion
    }
}
