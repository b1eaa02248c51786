/*
 * Interprets the unit's replies to option driver install and uninstall, licence registration and
 * deletion, temporary licence registration and the RALLEVIK communication test, and uploads driver
 * and licence files to the unit. Each progress handler reads the common Response header from the
 * received bytes and stops with an unknown-progress error when its result is uint.MaxValue.
 * Otherwise it stores the reported progress in UnitProcessControl.progress, maps the operation's
 * own result codes (10 upward) to error entries on Helper, leaves other codes to
 * ResponseProcessCommon, and lets JudgeProgressResponse combine that outcome with the reported
 * status. The upload methods run through SyncRequestProcess with a DoWork and RunWorkerCompleted
 * pair, and each completion handler writes its final AsyncStatus into UnitProcessControl.status.
 * All handlers share state through Helper (RallevikInfo, result tables and error info) and
 * UnitProcessControl.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;
using static GalleRex.MESInterfaceUnit.DataAccessLayer.Values.CM;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    // ReSharper disable once InconsistentNaming
    /// <summary>
    ///     MESIF Unitアクセサクラス
    /// </summary>
    internal partial class MESIFUnitAccessor
    {
        #region オプションドライバインストール

        /// <summary>
        /// オプションドライバインストール進捗応答処理
        /// </summary>
        /// <param name="receiveBytes">受信データ</param>
        /// <returns>非同期通信のステータス</returns>
        private AsyncStatus ProgressProcessInstallOptionDriver(byte[] receiveBytes)
        {
            // Starts as ERROR_COMPLETED, but every branch of the switch below assigns ret again,
            // so this value never reaches JudgeProgressResponse unchanged.
            AsyncStatus ret = AsyncStatus.ERROR_COMPLETED;
            // オプションドライバインストール処理応答の共通処理
            Response responseHeader = GetResponse(receiveBytes);

            // A header result of uint.MaxValue means the progress could not be identified. The
            // method returns at once, before the progress body is read, so
            // UnitProcessControl.progress keeps whatever value it held before.
            if (responseHeader.result == uint.MaxValue)
            {
                DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_PROGRESS_UNKNOWN, responseHeader.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            // The progress body is read from the same buffer. Its result field, not the header's,
            // picks the case below, while each error entry records the header result.
            GetProgressResponse getProgressResponse = GetUnitProgressInfo(receiveBytes);

            // 進捗情報の保持
            UnitProcessControl.progress = getProgressResponse.progress;

            // Progress is stored before the result is judged, so it is updated even when a failure
            // code follows. Codes 10 to 13 are install failures: cannot install, already
            // installed, over the install limit and install failed. Each records its error and
            // ends as ERROR_COMPLETED.
            switch (getProgressResponse.result)
            {
                case 10:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_CANNOT_INSTALL,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 11:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_ALREADY_INSTALLED,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 12:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_INSTALLED_OVER_LIMIT,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 13:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_FAILED_INSTALL,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                default:
                    // Any other code, success codes included, is mapped by ResponseProcessCommon.
                    // A non-success outcome sets IsGetInfoNG on the shared Helper.RallevikInfo,
                    // which stays set after this method returns.
                    ret = ResponseProcessCommon(getProgressResponse.result);
                    if (AsyncStatus.SUCCESS_COMPLETED != ret)
                    {
                        Helper.RallevikInfo.IsGetInfoNG = true;
                    }
                    break;
            }

            // The case outcome and the progress body's status go to JudgeProgressResponse, and its
            // value replaces ret as the method's return.
            ret = JudgeProgressResponse(ret, getProgressResponse.status);

            return ret;
        }

        #endregion

        #region オプションドライバアンインストール

        /// <summary>
        /// オプションドライバアンインストール進捗応答処理
        /// </summary>
        /// <param name="receiveBytes">受信データ</param>
        /// <returns>非同期通信のステータス</returns>
        private AsyncStatus ProgressProcessUninstallOptionDriver(byte[] receiveBytes)
        {
            AsyncStatus ret = AsyncStatus.ERROR_COMPLETED;
            // オプションドライバアンインストール処理応答の共通処理
            Response responseHeader = GetResponse(receiveBytes);

            // Same early exit as the install handler. An unreadable progress skips both the
            // progress update and the code mapping.
            if (responseHeader.result == uint.MaxValue)
            {
                DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_PROGRESS_UNKNOWN, responseHeader.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            GetProgressResponse getProgressResponse = GetUnitProgressInfo(receiveBytes);

            // 進捗情報の保持
            UnitProcessControl.progress = getProgressResponse.progress;

            // レスポンスのresultコードを判定
            switch (getProgressResponse.result)
            {
                // Only two uninstall codes are checked here: 10 (uninstall failed) and 11 (already
                // uninstalled). Both end as ERROR_COMPLETED, while 12 and 13 fall through to
                // ResponseProcessCommon.
                case 10:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_FAILED_UNINSTALL,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 11:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_ALREADY_UNINSTALLED,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                default:
                    // A non-success outcome from the common mapping also flags IsGetInfoNG on the
                    // shared RallevikInfo.
                    ret = ResponseProcessCommon(getProgressResponse.result);
                    if (AsyncStatus.SUCCESS_COMPLETED != ret)
                    {
                        Helper.RallevikInfo.IsGetInfoNG = true;
                    }
                    break;
            }

            // The final status comes from JudgeProgressResponse, which weighs the case outcome
            // against the unit's reported status.
            ret = JudgeProgressResponse(ret, getProgressResponse.status);

            return ret;
        }
        #endregion

        #region ライセンス登録

        /// <summary>
        /// ライセンス登録進捗応答処理
        /// </summary>
        /// <param name="receiveBytes">受信データ</param>
        /// <returns>非同期通信のステータス</returns>
        private AsyncStatus ResponseProcessRegisterLicenceFile(byte[] receiveBytes)
        {
            AsyncStatus ret = AsyncStatus.ERROR_COMPLETED;
            // ライセンス登録処理応答の共通処理
            Response responseHeader = GetResponse(receiveBytes);

            // fromUnitInfo is read from the header's processMode before the result is judged. It
            // is passed on to JudgeDoGetProgress together with the raw bytes.
            FromUnit fromUnitInfo = responseHeader.header.processMode.fromUnit;

            // This immediate reply has no progress body and no uint.MaxValue check, so the header
            // result itself picks the case. Codes 10 to 16 are the same licence failures the
            // progress handler below maps: directory creation, open, RALLEVIK not found, already
            // licensed OK, invalid file, directory creation for another target, and already
            // licensed NG.
            switch (responseHeader.result)
            {
                case 10:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_LIC_FAILED_MKDIR,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 11:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_LIC_FAILED_OPEN,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 12:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_LIC_FAILED_RALLEVIK_NOT_FOUND,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 13:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_LIC_FILE_IS_ALREADY_LICOK,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 14:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_LIC_FILE_IS_INVALID,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 15:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_LIC_FAILED_MAKE_CRCTDIR,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 16:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_LIC_FILE_IS_ALREADY_LICNG,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                default:
                    // Codes outside 10 to 16 use the common mapping, and a non-success result
                    // flags IsGetInfoNG.
                    ret = ResponseProcessCommon(responseHeader.result);
                    if (AsyncStatus.SUCCESS_COMPLETED != ret)
                    {
                        Helper.RallevikInfo.IsGetInfoNG = true;
                    }
                    break;
            }

            // Unlike the progress handlers, the outcome here is handed to JudgeDoGetProgress
            // rather than JudgeProgressResponse, and its result is returned.
            ret = JudgeDoGetProgress(ret, receiveBytes, fromUnitInfo);

            return ret;
        }

        /// <summary>
        /// ライセンス登録進捗取得処理
        /// </summary>
        /// <param name="receiveBytes">受信データ</param>
        /// <returns>非同期通信のステータス</returns>
        private AsyncStatus ProgressProcessRegisterLicenceFile(byte[] receiveBytes)
        {
            AsyncStatus ret = AsyncStatus.ERROR_COMPLETED;

            // ライセンス登録処理応答の共通処理
            Response responseHeader = GetResponse(receiveBytes);

            // Once the registration is under way, progress replies get the same unknown-progress
            // guard as the other handlers.
            if (responseHeader.result == uint.MaxValue)
            {
                DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_PROGRESS_UNKNOWN, responseHeader.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            GetProgressResponse getProgressResponse = GetUnitProgressInfo(receiveBytes);

            // 進捗情報の保持
            UnitProcessControl.progress = getProgressResponse.progress;

            // The same seven codes, 10 to 16, as in the immediate reply are checked. Here they
            // come from the progress body's result instead of the header.
            switch (getProgressResponse.result)
            {
                case 10:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_LIC_FAILED_MKDIR,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 11:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_LIC_FAILED_OPEN,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 12:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_LIC_FAILED_RALLEVIK_NOT_FOUND,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 13:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_LIC_FILE_IS_ALREADY_LICOK,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 14:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_LIC_FILE_IS_INVALID,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 15:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_LIC_FAILED_MAKE_CRCTDIR,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 16:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_LIC_FILE_IS_ALREADY_LICNG,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                default:
                    ret = ResponseProcessCommon(getProgressResponse.result);
                    if (AsyncStatus.SUCCESS_COMPLETED != ret)
                    {
                        Helper.RallevikInfo.IsGetInfoNG = true;
                    }
                    break;
            }

            // The progress status decides through JudgeProgressResponse whether the registration
            // is finished, failed or still running.
            ret = JudgeProgressResponse(ret, getProgressResponse.status);

            return ret;
        }

        #endregion

        #region ライセンス削除

        /// <summary>
        /// ライセンスファイル削除進捗応答処理
        /// </summary>
        /// <param name="receiveBytes">受信データ</param>
        /// <returns>非同期通信のステータス</returns>
        private AsyncStatus ProgressProcessDeleteLicenceFile(byte[] receiveBytes)
        {
            AsyncStatus ret = AsyncStatus.ERROR_COMPLETED;
            // ライセンスファイル削除処理応答の共通処理
            Response responseHeader = GetResponse(receiveBytes);

            // Deletion progress uses the same uint.MaxValue guard, so no progress value is stored
            // for an unidentified reply.
            if (responseHeader.result == uint.MaxValue)
            {
                DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_PROGRESS_UNKNOWN, responseHeader.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            GetProgressResponse getProgressResponse = GetUnitProgressInfo(receiveBytes);

            // 進捗情報の保持
            UnitProcessControl.progress = getProgressResponse.progress;

            // Codes 10 (delete failed) and 11 (already deleted) are errors. Every other code goes
            // through ResponseProcessCommon.
            switch (getProgressResponse.result)
            {
                case 10:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_DELETELICENSE_FAILED,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 11:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_DELETELICENSE_ALREADY,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                default:
                    ret = ResponseProcessCommon(getProgressResponse.result);
                    if (AsyncStatus.SUCCESS_COMPLETED != ret)
                    {
                        Helper.RallevikInfo.IsGetInfoNG = true;
                    }
                    break;
            }

            // The final status combines the case outcome with the unit's reported status.
            ret = JudgeProgressResponse(ret, getProgressResponse.status);

            return ret;
        }

        #endregion

        #region 仮ライセンス登録

        /// <summary>
        /// 仮ライセンス登録進捗応答処理
        /// </summary>
        /// <param name="receiveBytes">受信データ</param>
        /// <returns>非同期通信のステータス</returns>
        private AsyncStatus ProgressProcessTmpLicence(byte[] receiveBytes)
        {
            AsyncStatus ret = AsyncStatus.ERROR_COMPLETED;
            // resultCode is written to the result table only when the final status is
            // SUCCESS_COMPLETED. It stays 0 when the default branch handled the code.
            ulong resultCode = 0;

            // 仮ライセンス登録処理応答の共通処理
            Response responseHeader = GetResponse(receiveBytes);

            if (responseHeader.result == uint.MaxValue)
            {
                DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_PROGRESS_UNKNOWN, responseHeader.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            GetProgressResponse getProgressResponse = GetUnitProgressInfo(receiveBytes);

            // 進捗情報の保持
            UnitProcessControl.progress = getProgressResponse.progress;

            // Each case sets both a resultCode (1 or 2) and a status. Code 11 records an error
            // entry yet ends as SUCCESS_COMPLETED with resultCode 2, so it can still reach the
            // result-row step. Codes 10, 12, 13 and 14 end as ERROR_COMPLETED.
            switch (getProgressResponse.result)
            {
                case 10:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_REGTMPLIC_FAILED,
                        responseHeader.result);
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 11:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_REGTMPLIC_ALRDYUSING,
                        responseHeader.result);
                    resultCode = 2;
                    ret = AsyncStatus.SUCCESS_COMPLETED;
                    break;
                case 12:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_REGTMPLIC_ALRDYEXPRD,
                        responseHeader.result);
                    resultCode = 1;
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 13:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_REGTMPLIC_LICFILE_SUCCESS,
                        responseHeader.result);
                    resultCode = 2;
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                case 14:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_REGTMPLIC_LICFILE_FAILED,
                        responseHeader.result);
                    resultCode = 2;
                    ret = AsyncStatus.ERROR_COMPLETED;
                    break;
                default:
                    ret = ResponseProcessCommon(getProgressResponse.result);
                    if (AsyncStatus.SUCCESS_COMPLETED != ret)
                    {
                        Helper.RallevikInfo.IsGetInfoNG = true;
                    }
                    break;
            }

            // Only what JudgeProgressResponse returns decides whether a result row is written
            // below.
            ret = JudgeProgressResponse(ret, getProgressResponse.status);

            // Only a successful final status reads the expiration data and adds a row to
            // TblRallevikTempRegistResult. Failures add nothing to the table.
            if (AsyncStatus.SUCCESS_COMPLETED == ret)
            {
                // Header部 + データ部のデータ長を算出
                int dataSize = Marshal.SizeOf(typeof(Response)) +
                               Marshal.SizeOf(typeof(GetProgressResponse));

                object dataErrorTimeInfo;
                // The ErrorTimeInfo structure is read at an offset equal to the marshalled sizes
                // of Response plus GetProgressResponse, that is, right after the header and
                // progress body.
                Marshaller.BytesToStruct(typeof(ErrorTimeInfo), receiveBytes, dataSize, out dataErrorTimeInfo);
                ErrorTimeInfo dtErrorTimeInfo = (ErrorTimeInfo) dataErrorTimeInfo;

                // One row holds the resultCode chosen above and the expiration date converted from
                // ErrorTimeInfo. A success from case 11 gives RESULT_CODE 2, and one from the
                // default branch gives 0.
                DataRow row = Helper.TblRallevikTempRegistResult.NewRow();
                row["RESULT_CODE"] = resultCode;
                row["EXPIRATION_DATE"] = DataConverter.FromErrorTime(dtErrorTimeInfo);
                Helper.TblRallevikTempRegistResult.Rows.Add(row);
            }

            return ret;
        }
        #endregion

        #region Write RALLEVIK file

        /// <summary>
        /// OPDファイル書込みを行います
        /// </summary>
        /// <returns>結果コード</returns>
        internal UInt16 WriteOpdfile()
        {
            // The shared Helper.RallevikInfo becomes the worker argument, so its driverPath and
            // RallevikID must be set before this call.
            OptionDirverInfo writeInfo = Helper.RallevikInfo;

            // SyncRequestProcess runs WriteOpdfile_DoWork and then
            // WriteOpdfile_RunWorkerCompleted. This method returns its code, and the upload's own
            // outcome is left in UnitProcessControl.status.
            UInt16 result = SyncRequestProcess(writeInfo, WriteOpdfile_DoWork, WriteOpdfile_RunWorkerCompleted);

            return result;
        }

        /// <summary>
        /// OPDファイル書込みの非同期処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">DoWorkEventArgs</param>
        internal void WriteOpdfile_DoWork(object sender, DoWorkEventArgs e)
        {
            // The sender is the BackgroundWorker that runs this method. It is used only to check
            // CancellationPending.
            BackgroundWorker backWorker = sender as BackgroundWorker;
            try
            {
                OptionDirverInfo argument = e.Argument as OptionDirverInfo;

                // The local paths have the form driverPath/NNN/file, with the option driver ID
                // zero-padded to three digits. For example, ID 7 gives driverPath/007/driver.out.
                string orginalPath = Path.Combine(argument.driverPath, String.Format("{0:000}", argument.RallevikID),
                    "driver.out");
                string orginalVersionPath = Path.Combine(argument.driverPath, String.Format("{0:000}", argument.RallevikID),
                    "version.txt");

                // Remote targets use the same zero-padded ID under /SD/OPDTMP. For ID 7 the driver
                // goes to /SD/OPDTMP/007/driver.out and its version file to
                // /SD/OPDTMP/007/version.txt.
                string newPath = String.Format("/SD/OPDTMP/{0:000}/{1}", argument.RallevikID,
                    "driver.out");
                string newVersionPath = String.Format("/SD/OPDTMP/{0:000}/{1}", argument.RallevikID,
                    "version.txt");


                // The driver file is uploaded before its version file. An exception from either
                // stops the work before any sub file is sent.
                UMClient.PutFile(newPath, orginalPath, true, false);
                UMClient.PutFile(newVersionPath, orginalVersionPath, true, false);

                // The optional sub folder is looked up directly under driverPath, not under the
                // NNN folder.
                if (Directory.Exists(Path.Combine(argument.driverPath, "sub")))
                {
                    // Files at any depth below sub are uploaded, but only each file name is kept,
                    // so all of them land in one folder, /SD/OPDTMP/NNN/Sub. For ID 7, sub/a/x.bin
                    // becomes /SD/OPDTMP/007/Sub/x.bin.
                    var files = Directory.EnumerateFiles(Path.Combine(argument.driverPath, "sub"), "*", SearchOption.AllDirectories);
                    foreach (var subFile in files)
                    {
                        var fileName = Path.GetFileName(subFile);
                        var path = String.Format("/SD/OPDTMP/{0:000}/Sub/{1}", argument.RallevikID,
                            fileName);
                        UMClient.PutFile(path, subFile, true, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception raised while a cancel is pending counts as a cancellation: e.Cancel
                // is set and the exception is dropped. Any other exception is rethrown, and the
                // BackgroundWorker passes it to the completion handler as e.Error.
                if (backWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                throw ex;
            }

            // A cancel requested during the uploads is reported only after all of them finish,
            // because the upload loop does not check CancellationPending.
            if (backWorker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// OPDファイル書込みの非同期処理結果
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">RunWorkerCompletedEventArgs</param>
        internal void WriteOpdfile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // IN_PROGRESS is never kept, since each of the three branches below replaces it.
            AsyncStatus ret = AsyncStatus.IN_PROGRESS;

            // Cancellation is checked before e.Error, so a cancelled run is reported as CANCELED.
            if (e.Cancelled)
            {
                ret = AsyncStatus.CANCELED;
            }
            else if (e.Error != null)
            {
                ret = AsyncStatus.ERROR_COMPLETED;
                // Only a UnitManageClientException is passed to UMCExceptionPutFile. Other
                // exception types just yield ERROR_COMPLETED.
                UnitManageClientException ucExp = e.Error as UnitManageClientException;
                if (ucExp != null)
                {
                    UMCExceptionPutFile(ucExp);
                }
            }
            else
            {
                ret = AsyncStatus.SUCCESS_COMPLETED;
            }

            // The outcome is published through the shared UnitProcessControl.status rather than
            // returned.
            UnitProcessControl.status = ret;
        }
        #endregion

        #region Regist License

        /// <summary>
        /// License登録処理
        /// </summary>
        /// <returns>結果コード</returns>
        internal UInt16 RegistLicense()
        {
            // The licence source path is taken from the same shared RallevikInfo used for driver
            // writes.
            OptionDirverInfo writeInfo = Helper.RallevikInfo;

            UInt16 result = SyncRequestProcess(writeInfo, RegistLicense_DoWork, RegistLicense_RunWorkerCompleted);

            return result;
        }

        /// <summary>
        /// License登録処理の非同期処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">DoWorkEventArgs</param>
        internal void RegistLicense_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backWorker = sender as BackgroundWorker;
            try
            {
                OptionDirverInfo argument = e.Argument as OptionDirverInfo;
                // The licence is always stored under the fixed name /SD/LICTMP/lic.v2c, whatever
                // the local file is called. argument.licensePath supplies only the source.
                string targetFile = "lic.v2c";

                string newPath = String.Format("/SD/LICTMP/{0}", targetFile);

                UMClient.PutFile(newPath, argument.licensePath, true, false);
            }
            catch (Exception ex)
            {
                // As in the driver upload, a failure during a pending cancel becomes a
                // cancellation instead of an error.
                if (backWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                throw ex;
            }

            // A late cancel request still marks the work as cancelled, even though the upload has
            // finished.
            if (backWorker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// License登録処理の非同期処理結果
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">RunWorkerCompletedEventArgs</param>
        internal void RegistLicense_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            AsyncStatus ret = AsyncStatus.IN_PROGRESS;

            // Cancelled, then error, then success: the order fixes which status wins when several
            // apply.
            if (e.Cancelled)
            {
                ret = AsyncStatus.CANCELED;
            }
            else if (e.Error != null)
            {
                ret = AsyncStatus.ERROR_COMPLETED;
                // Only upload client exceptions are handed to UMCExceptionPutFile for error
                // reporting.
                UnitManageClientException ucExp = e.Error as UnitManageClientException;
                if (ucExp != null)
                {
                    UMCExceptionPutFile(ucExp);
                }
            }
            else
            {
                ret = AsyncStatus.SUCCESS_COMPLETED;
            }

            // As with the driver upload, the result reaches the caller only through
            // UnitProcessControl.status.
            UnitProcessControl.status = ret;
        }
        #endregion

        #region 通信テスト(RALLEVIK)
        /// <summary>
        /// 通信テスト(RALLEVIK)の応答処理
        /// </summary>
        /// <param name="receiveBytes">受信データ</param>
        /// <returns>非同期通信のステータス</returns>
        private AsyncStatus ProgressProcessCommTestRallevik(Byte[] receiveBytes)
        {
            // ret stays ERROR_COMPLETED for codes 11 to 13, because those cases record their error
            // without assigning ret.
            AsyncStatus ret = AsyncStatus.ERROR_COMPLETED;

            // 通信テスト(RALLEVIK)応答の共通処理
            Response responseHeader = GetResponse(receiveBytes);

            if (responseHeader.result == uint.MaxValue)
            {
                DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_PROGRESS_UNKNOWN, responseHeader.result);
                return AsyncStatus.ERROR_COMPLETED;
            }

            GetProgressResponse getProgressResponse = GetUnitProgressInfo(receiveBytes);

            // 進捗情報の保持
            UnitProcessControl.progress = getProgressResponse.progress;

            // Code 10 carries test data: a GetCommTestRallevikResponse read at an offset equal to
            // the marshalled sizes of Request plus GetProgressResponse. Its error and detail codes
            // become a row in TblCommuTestRes.
            switch (getProgressResponse.result)
            {
                case 10:
                    Int32 dataSize = Marshal.SizeOf(typeof (Request)) +
                                     Marshal.SizeOf(typeof (GetProgressResponse));
                    object data;
                    Marshaller.BytesToStruct(typeof (GetCommTestRallevikResponse), receiveBytes, dataSize, out data);
                    GetCommTestRallevikResponse res = (GetCommTestRallevikResponse) data;

                    DataRow row = Helper.TblCommuTestRes.NewRow();
                    row["ERROR_CODE"] = res.errorCode;
                    row["DETAIL_CODE"] = res.detailCode;

                    Helper.TblCommuTestRes.Rows.Add(row);
                    ret = AsyncStatus.SUCCESS_COMPLETED;
                    break;
                case 11:
                    // Codes 11 to 13 add the RallevikID from Helper.RallevikInfo to the error
                    // entry, after the header result.
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_MISMATCH_NOTINST,
                        responseHeader.result, Helper.RallevikInfo.RallevikID);
                    break;
                case 12:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_MISMATCH_ROVER,
                        responseHeader.result, Helper.RallevikInfo.RallevikID);
                    break;
                case 13:
                    DataAccessError.CreateErrorInfo(Helper, ERR_MU.UNIT_STATUS_RALLEVIK_NOT_REGIST_LICENSE,
                        responseHeader.result, Helper.RallevikInfo.RallevikID);
                    break;
                default:
                    // Unlike the other handlers, a non-success result here does not set
                    // IsGetInfoNG.
                    ret = ResponseProcessCommon(getProgressResponse.result);
                    break;
            }

            // The progress status can still turn a success from code 10 into another status.
            ret = JudgeProgressResponse(ret, getProgressResponse.status);

            // A successful final status always appends a row with both codes set to 0, in addition
            // to any row already added for code 10.
            if (AsyncStatus.SUCCESS_COMPLETED == ret)
            {
                DataRow row = Helper.TblCommuTestRes.NewRow();
                row["ERROR_CODE"] = 0;
                row["DETAIL_CODE"] = 0;

                Helper.TblCommuTestRes.Rows.Add(row);
            }
            else if (AsyncStatus.ERROR_COMPLETED == ret)
            {
                // On error, a zero row is added only while the table is empty, so the table holds
                // at least one row after an error.
                if (Helper.TblCommuTestRes.Rows.Count == 0)
                {
                    DataRow row = Helper.TblCommuTestRes.NewRow();
                    row["ERROR_CODE"] = 0;
                    row["DETAIL_CODE"] = 0;

                    Helper.TblCommuTestRes.Rows.Add(row);
                }

            }
            // Any status other than success or error completion leaves TblCommuTestRes as it is.
            return ret;
        }
        #endregion
    }
}
