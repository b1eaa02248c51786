/*
 * Turns each request to the unit into an MESIFUnitAccessHelper, which carries an IfID access type,
 * the caller's DataTables and the error DataSet, and sends it on. Requests cover connect,
 * disconnect, lookup, diagnosis, log history, project read and write, one-shot runs, server and
 * device tests, database metadata, firmware-update settings and option drivers with their
 * licenses. Most public methods first ask DataAccessManager for the access slot and return 1 at
 * once when it answers 1. Otherwise they pass the helper to ExecRequestProc. ExecRequestProc gets
 * an accessor from MESIFUnitAccessManager, dispatches on the access type to SendMessage, ReadFile,
 * WriteFile or the option-driver calls, then always calls CompleteSendMessage. Multi-step work
 * runs as READY, DO and FINISH requests in order; connect and disconnect share one static lock,
 * and the static isReadWriteFile flag lets a disconnect wait until one-shot file traffic ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Threading;

using GalleRex.MESInterfaceUnit.DataAccessLayer.Process;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

using CM = GalleRex.MESInterfaceUnit.DataAccessLayer.Values.CM;
using DataAccessManager = GalleRex.MESInterfaceUnit.DataAccessLayer.Common.DataAccessManager;
using DataAccessError = GalleRex.MESInterfaceUnit.DataAccessLayer.Common.DataAccessError;
using IfID = GalleRex.MESInterfaceUnit.DataAccessLayer.Common.IfID;
using MESIFUnitAccessManager = GalleRex.MESInterfaceUnit.DataAccessLayer.Common.MESIFUnitAccessManager;
using DataAccessLayerMessage = GalleRex.MESInterfaceUnit.DataAccessLayer.Common.DataAccessLayerMessage;
namespace GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF
{
    /// <summary>
    /// MESIFユニットアクセスIF
    /// </summary>
    public static class MESIFUnitAccessIf
    {
        /// <summary>
        /// ユニット接続
        /// </summary>
        /// <param name="connectionInfo">接続先情報</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort ConnectUnit(ref DataSet connectionInfo, ref DataSet errorInfo)
        {
            //Busy時はコネクション平行確立要求＝Busy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // RequestMESIFUnitAccess answers 1 when another unit access holds the slot; the method
            // then returns before building a helper, so it writes nothing to errorInfo itself.
            if (1 == ret)
            {
                return 1;
            }
            // ユニット接続情報ヘルパクラス生成
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.UNIT_ACCESS_START,
                                                                 connectionInfo,
                                                                 errorInfo);

            // ConnectUnitProc runs under the shared lock: it opens the connection, sends the start
            // message, and on any failure records an IsConnectionFailed message through the
            // helper.
            ushort result = ConnectUnitProc(ref helper);

            // Only a result of exactly 1 stops here; any other code goes on to the verification
            // request and is then returned unchanged.
            if (1 == result)
            {
                return result;
            }

            //認証あり
            helper.AccessType = IfID.VERIFY_FOR_CONNECT;
            // A fresh VerificationInfoParameter gives the VERIFY_FOR_CONNECT request a place for
            // the unit's reply.
            helper.VerificationInfoParameter = new VerificationInfoParameter();
            // The result of verification is not kept; ConnectUnit reports the connection result,
            // and any error entries from verification reach the caller only through the helper's
            // error DataSet.
            ExecRequestProc(ref helper);

            return result;
        }

        /// <summary>
        /// ユニット切断
        /// </summary>
        /// <param name="connectionInfo">接続先情報</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort DisconnectUnit(ref DataSet connectionInfo, ref DataSet errorInfo)
        {
            //Busy時はコネクション平行確立要求＝Busy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Same busy check as ConnectUnit: a 1 from the manager ends the call before any
            // disconnect is tried.
            if (1 == ret)
            {
                return 1;
            }
            // ユニット接続終了情報ヘルパクラス生成
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.UNIT_ACCESS_FINISH,
                                                                 connectionInfo,
                                                                 errorInfo);

            // DisconnectUnitProc runs with its default doEndAuthentication = true, so the end
            // message is sent before the socket closes; it always returns NORMAL_END, so this
            // method reports success whenever the slot was granted.
            ushort result = DisconnectUnitProc(ref helper);

            return result;
        }

        /// <summary>
        /// ユニット切断
        /// </summary>
        /// <param name="helper">ユニットアクセス用のヘルパ</param>
        /// <returns>実行結果</returns>
        internal static ushort DisconnectUnit(MESIFUnitAccessHelper helper)
        {
            // A null helper is the only case this overload reports as failure; every other path
            // returns 0 before the disconnect has finished.
            if(null == helper)
            {
                return 1;
            }

            // The access type is forced to UNIT_ACCESS_FINISH so RequestEndUnitAccess sees a
            // finish request, whatever the helper was last used for.
            helper.AccessType = IfID.UNIT_ACCESS_FINISH;
            // While one-shot file traffic is flagged, closing at once would cut it off, so the
            // disconnect is handed to WaitDisconnect to run asynchronously instead.
            if (isReadWriteFile)
            {
                // The delegate's BeginInvoke queues WaitDisconnect and returns at once; this
                // method does not wait for it.
                Action<MESIFUnitAccessHelper> action = WaitDisconnect;
                action.BeginInvoke(helper, null, null);
            }
            else
                DisconnectUnitProc(ref helper, false);

            // ユニット接続解除が終了するまで待たないので必ず成功を返しておく
            return 0;

        }

        /// <summary>
        /// ユニット切断
        /// </summary>
        /// <param name="helper">ユニットアクセス用のヘルパ</param>
        private static void WaitDisconnect(MESIFUnitAccessHelper helper)
        {
            // Nothing can be disconnected without a helper, so the background wait just ends.
            if (null == helper)
            {
                return;
            }

            // Polls every 100 ms until isReadWriteFile is cleared by ExecRequestProc,
            // GetOneshotLogProc or DisconnectUnitProc; there is no timeout, so the wait lasts as
            // long as the flag stays set.
            while (isReadWriteFile)
            {
                Thread.Sleep(100);
            }
                

            // doEndAuthentication = false closes the connection without sending the end message
            // first.
            DisconnectUnitProc(ref helper, false);
        }

        /// <summary>
        /// ユニット探索
        /// </summary>
        /// <param name="unitLookupInfo">DBバッファ診断情報</param>
        /// <param name="waitTime">探索待ち時間</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort LookupUnit(ref DataSet unitLookupInfo, ushort waitTime, ref DataSet errorInfo)
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check; a lookup cannot start while another unit access holds the slot.
            if (1 == ret)
            {
                return 1;
            }

            // Lookup uses the constructor without connection info; the caller's UNIT_LOOKUP_INFO
            // table is where results go, and DataTableCollection's name indexer gives null if
            // unitLookupInfo has no such table.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.UNIT_LOOKUP, errorInfo) 
                                                                  {  LookupWaitTime = waitTime,
                                                                     TblUnitLookupInfo = unitLookupInfo.Tables["UNIT_LOOKUP_INFO"]};

            // Lookup bypasses ExecRequestProc and uses the manager's separate lookup request and
            // complete pair.
            ushort result = LookupUnitProc(ref helper);

            return result;
        }

        /// <summary>
        /// ユニット確認
        /// </summary>
        /// <param name="unitLookupInfo">DBバッファ診断情報</param>
        /// <param name="waitTime">探索待ち時間</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort ConfirmUnit(ref DataSet unitLookupInfo, ushort waitTime, ref DataSet errorInfo)
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check, as in LookupUnit.
            if (1 == ret)
            {
                return 1;
            }

            // Confirm fills the same UNIT_LOOKUP_INFO table as lookup but with access type
            // UNIT_CONFIRM.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.UNIT_CONFIRM, errorInfo) 
                                                                  {  LookupWaitTime = waitTime,
                                                                     TblUnitLookupInfo = unitLookupInfo.Tables["UNIT_LOOKUP_INFO"]};

            // ConfirmUnitProc also bypasses ExecRequestProc and calls the manager's confirm pair.
            ushort result = ConfirmUnitProc(ref helper);

            return result;
        }

        /// <summary>
        /// 診断情報取得
        /// </summary>
        /// <param name="categoryID">区分ID</param>
        /// <param name="diagnosisInfo">タイトル情報</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort GetDiagnosis(ushort categoryID, ref DataSet diagnosisInfo, ref DataSet errorInfo)
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before any diagnosis table is bound.
            if (1 == ret)
            {
                return 1;
            }

            // The dictionary indexer throws KeyNotFoundException for any categoryID other than 1
            // to 5, so an unknown category fails here before the switch runs.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(GetDiagnosis2IfID[categoryID], errorInfo);

            ushort result = 0;
            switch (categoryID)
            {
                // The unit category binds four tables (product, diagnosis, error and error
                // detail); the other categories bind one each, e.g. categoryID 3 was mapped to
                // GET_DEVICE_DIAGNOSIS above and fills DEVICE_DIAGNOSIS.
                case 1:
                    helper.TblUnitProductInfo = diagnosisInfo.Tables["UNIT_PRODUCT_INFO"];
                    helper.TblUnitDiagnosis = diagnosisInfo.Tables["UNIT_DIAGNOSIS"];
                    helper.TblUnitErrorInfo = diagnosisInfo.Tables["UNIT_ERROR_INFO"];
                    helper.TblUnitErrorDetailInfo = diagnosisInfo.Tables["UNIT_ERROR_DETAIL_INFO"];
                    result = ExecRequestProc(ref helper);
                    break;
                // Server category: only SERVER_DIAGNOSIS is bound before the request goes out.
                case 2:
                    helper.TblServerDiagnosis = diagnosisInfo.Tables["SERVER_DIAGNOSIS"];
                    result = ExecRequestProc(ref helper);
                    break;
                case 3:
                    helper.TblDeviceDiagnosis = diagnosisInfo.Tables["DEVICE_DIAGNOSIS"];
                    result = ExecRequestProc(ref helper);
                    break;
                case 4:
                    helper.TblDBBufferDiagnosis = diagnosisInfo.Tables["DBBUF_DIAGNOSIS"];
                    result = ExecRequestProc(ref helper);
                    break;
                case 5:
                    helper.TblSDCardDiagnosis = diagnosisInfo.Tables["SDCARD_DIAGNOSIS"];
                    result = ExecRequestProc(ref helper);
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// エラー情報クリア
        /// </summary>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort ClearErrorInfo(ref DataSet errorInfo)
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before the clear request.
            if (1 == ret)
            {
                return 1;
            }

            // Clearing unit errors carries no parameters; the access type alone selects the
            // command.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.CLEAR_UNIT_ERROR, errorInfo);

            ushort result = ExecRequestProc(ref helper);
            return result;
        }

        /// <summary>
        /// 履歴情報クリア
        /// </summary>
        /// <param name="historyID">履歴ID</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort ClearHistory(ushort historyID, ref DataSet errorInfo)
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            if (1 == ret)
            {
                return 1;
            }

            // ClearHistory2IfID maps 1 to the error log, 2 to the event log and 3 to the fail log;
            // any other historyID throws KeyNotFoundException.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(ClearHistory2IfID[historyID], errorInfo);

            // Only the fail log has a version rule: it needs a unit function version of 100 or
            // higher.
            if (3 == historyID)
            {
                // The version comes from the manager's CurrentHelper, not from the helper just
                // built here.
                byte fv = DataAccessManager.Instance.MESIFUnitAccessManager.CurrentHelper.Unit.FuncVersion;
                // E.g. FuncVersion 99 records UNIT_CLEAR_FAIL_LOG_UNSUPPORTED_UNIT_VERSION through
                // the new helper and returns 1 without sending; 100 goes on to the clear request.
                if (100 > fv)
                {
                    DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_CLEAR_FAIL_LOG_UNSUPPORTED_UNIT_VERSION);
                    return 1;
                }
            }

            ushort result = ExecRequestProc(ref helper);
            return result;
        }

        /// <summary>
        /// 試験設定情報取得
        /// </summary>
        /// <param name="testSettingInfo">試験設定情報</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort GetTestSetting(ref DataSet testSettingInfo, ref DataSet errorInfo)
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before the test setting table is bound.
            if (1 == ret)
            {
                return 1;
            }

            // The caller's TEST_SETTING table is where the unit's settings are written.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.GET_TEST_SETTING, errorInfo)
                                                                  { TblTestSettingInfo = testSettingInfo.Tables["TEST_SETTING"] };
            helper.TblTestSettingInfo = testSettingInfo.Tables["TEST_SETTING"];

            ushort result = ExecRequestProc(ref helper);

            return result;
        }

        /// <summary>
        /// 試験設定情報設定
        /// </summary>
        /// <param name="testSettingInfo">試験設定情報</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort ChangeTestSetting(ref DataSet testSettingInfo, ref DataSet errorInfo)
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            if (1 == ret)
            {
                return 1;
            }

            // For the change request the same TEST_SETTING table carries the values to send
            // instead of receiving them.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.CHANGE_TEST_SETTING, errorInfo)
                                                                  { TblTestSettingInfo = testSettingInfo.Tables["TEST_SETTING"] };

            ushort result = ExecRequestProc(ref helper);

            return result;
        }

        /// <summary>
        /// ユニットパフォーマンス情報取得
        /// </summary>
        /// <param name="categoryID">区分ID</param>
        /// <param name="performByJob1">ジョブ別実行時間情報</param>
        /// <param name="performByItem1">項目別実行時間情報</param>
        /// <param name="triggerBufferInfo">トリガバッファ診断情報</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort GetPerformance(ushort categoryID,
                                            ref DataSet performByJob1, ref DataSet performByItem1,
                                            ref DataSet performByJob2, ref DataSet performByItem2,
                                            ref DataSet triggerBufferInfo,
                                            ref DataSet errorInfo)
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before any performance table is bound.
            if (1 == ret)
            {
                return 1;
            }

            // GetPerformance2IfID maps 1 to device, 2 to server and 3 to trigger buffer; other IDs
            // throw KeyNotFoundException.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(GetPerformance2IfID[ categoryID ],
                                                                     errorInfo);

            ushort result = 0;
            switch (categoryID)
            {
                // Server performance fills only the first job and item pair; each pair table is
                // named ACCESS_TIME_DIAGNOSIS inside its own DataSet.
                case 2:
                    helper.TblPerformByItem1 = performByItem1.Tables["ACCESS_TIME_DIAGNOSIS"];
                    helper.TblPerformByJob1 = performByJob1.Tables["ACCESS_TIME_DIAGNOSIS"];
                    result = ExecRequestProc(ref helper);

                    break;
                // Device performance binds both pairs, so performByJob2 and performByItem2 must
                // hold ACCESS_TIME_DIAGNOSIS tables too.
                case 1:
                    helper.TblPerformByItem1 = performByItem1.Tables["ACCESS_TIME_DIAGNOSIS"];
                    helper.TblPerformByJob1 = performByJob1.Tables["ACCESS_TIME_DIAGNOSIS"];
                    helper.TblPerformByItem2 = performByItem2.Tables["ACCESS_TIME_DIAGNOSIS"];
                    helper.TblPerformByJob2 = performByJob2.Tables["ACCESS_TIME_DIAGNOSIS"];
                    result = ExecRequestProc(ref helper);
					break;
                // Trigger buffer performance uses only triggerBufferInfo's TRGBUF_DIAGNOSIS table.
                case 3:
                    helper.TblTRGBufferInfo = triggerBufferInfo.Tables["TRGBUF_DIAGNOSIS"];
                    result = ExecRequestProc(ref helper);
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// DBバッファ操作
        /// </summary>
        /// <param name="dbBufferID">バッファID</param>
        /// <param name="operationID">操作ID</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort OperateDBBuffer(ushort dbBufferID, ushort operationID, ref DataSet errorInfo)
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before the buffer operation is built.
            if (1 == ret)
            {
                return 1;
            }

            // DBBufOperation2IfID maps operationID 1 to resend, 2 to stop and 3 to clear;
            // dbBufferID travels inside a DBBufferOperationParameter.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(DBBufOperation2IfID[operationID],
                                                                     errorInfo)
                                                                  { DBBufferOperationParameter = new DBBufferOperationParameter() { DbBufferID = dbBufferID } };

            ushort result = ExecRequestProc(ref helper);
            return result;
        }

        /// <summary>
        /// SDメモリ操作
        /// </summary>
        /// <param name="sdDriveID">SDドライブID</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort OperateSDMemory(ushort sdDriveID, ref DataSet errorInfo)
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            if (1 == ret)
            {
                return 1;
            }

            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.SDCARD_OPERATION,
                                                                     errorInfo);

            ushort result = ExecRequestProc(ref helper);
            return result;
        }

        /// <summary>
        /// ピーク値クリア
        /// </summary>
        /// <param name="categoryID">区分ID</param>
        /// <param name="subCategoryID">下位区分ID</param>
        /// <param name="targetID">クリア対象ID</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort ClearPeakValue(ushort categoryID, ushort subCategoryID, ushort targetID, ref DataSet errorInfo)
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before the peak clear is built.
            if (1 == ret)
            {
                return 1;
            }

            // PeakClear2IfID maps 1 to DB buffer, 2 to server, 3 to device and 4 to trigger
            // buffer; other categories throw KeyNotFoundException.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(PeakClear2IfID[categoryID],
                                                                     errorInfo);

            ushort result = 0;
            switch (categoryID)
            {
                // subCategoryID and targetID are narrowed to byte; in the default unchecked
                // context values above 255 wrap, e.g. 257 becomes 1.
                case 1:
                    helper.PeakClearInfoParameter = new PeakClearInfoParameter() {  Type = (byte) subCategoryID,
                                                                                    TargetID = (byte) targetID };
                    result = ExecRequestProc(ref helper);
                    break;
                case 2:
                    helper.PeakClearInfoParameter = new PeakClearInfoParameter() {  Type = (byte) subCategoryID,
                                                                                    TargetID = (byte) targetID };
                    result = ExecRequestProc(ref helper);
                    break;
                // Device peaks translate subCategoryID through two tables into (Type, SubType): 1
                // gives (1,1), 2 gives (2,1), 3 gives (1,2), 4 gives (2,2); other values throw
                // KeyNotFoundException.
                case 3:
                    helper.PeakClearInfoParameter = new PeakClearInfoParameter() {  Type = SubCategory2Type[subCategoryID],
                                                                                    SubType = SubCategory2SubType[subCategoryID],
                                                                                    TargetID = (byte) targetID };
                    result = ExecRequestProc(ref helper);
                    break;
                // A trigger buffer clear sends no PeakClearInfoParameter; the access type alone
                // selects it.
                case 4:
                    result = ExecRequestProc(ref helper);
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// ユニット制御開始
        /// </summary>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort StartUnitBehavior(ref DataSet errorInfo)
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before starting unit control.
            if (1 == ret)
            {
                return 1;
            }

            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.UNIT_CONTROL_START,
                                                                     errorInfo);

            ushort result = ExecRequestProc(ref helper);
            return result;
        }

        /// <summary>
        /// ユニット制御停止
        /// </summary>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort StopUnitBehavior(ref DataSet errorInfo)
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before stopping unit control.
            if (1 == ret)
            {
                return 1;
            }

            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.UNIT_CONTROL_STOP,
                                                                     errorInfo);

            ushort result = ExecRequestProc(ref helper);
            return result;
        }

        /// <summary>
        /// ユニットプロジェクト認証情報取得
        /// </summary>
        /// <param name="crc32">プロジェクトのCRC</param>
        /// <param name="projectTime">プロジェクトの更新日時</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort GetVerification(out uint crc32, out long projectTime, ref DataSet errorInfo)
        {
            // Both out values are zeroed first so a busy or failed call still hands back defined
            // numbers.
            crc32 = 0;
            projectTime = 0;

            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            if (1 == ret)
            {
                return 1;
            }

            // The empty VerificationInfoParameter is filled in by the VERIFY_PROJECT_DO reply.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.VERIFY_PROJECT_DO,
                                                         errorInfo) {   VerificationInfoParameter = new VerificationInfoParameter() };

            ushort result = ExecRequestProc(ref helper);

            // Only result 1 holds the values back; 0 or any other code copies the CRC and update
            // time from the reply.
            if (1 != result)
            {
                crc32 = helper.VerificationInfoParameter.SDProjCrc32;
                projectTime = helper.VerificationInfoParameter.SDProjUpdateTilme;
            }
            return result;
        }

        /// <summary>
        /// ユニット書き込みプロジェクト更新
        /// </summary>
        /// <param name="isForced">強制更新か</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort UpdateUnitProject(bool isForced, ref DataSet errorInfo)
        {
            //Busy時はBusy
            var ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before the update status is asked for.
            if (1 == ret)
            {
                return 1;
            }

            MESIFUnitAccessHelper helper;
            ushort result = 0;
            //更新確認の方が時間がかかるため、ここまでの通信を先に確立しておく
            helper = new MESIFUnitAccessHelper(IfID.GET_UPDATE_STATUS,
                                                      errorInfo)
            { UnitUpdateParameter = new UnitUpdateParameter() };
            // GET_UPDATE_STATUS asks the unit whether the project differs and fills
            // UnitUpdateParameter.
            result = ExecRequestProc(ref helper);
            // The message the status request leaves in the error DataSet decides the path; it may
            // be null when none was recorded.
            DataAccessLayerMessage message = DataAccessLayerMessage.GetMessage(helper.ErrorInfo);
            // A forced update skips every status check and goes straight to UNIT_CONTROL_UPDATE.
            if (!isForced)
            {
                // With no message asking for an update, the status is reported instead of
                // updating: a failed status first, then same-project, then changed-network, else
                // normal, each returning without sending UNIT_CONTROL_UPDATE; a message with
                // IsNeedUnitUpdate falls through to the update.
                if (null == message || !message.IsNeedUnitUpdate)
                {
                    // A failed status request ends the non-forced path with its own code.
                    if (0 != result)
                    {
                        return result;
                    }

                    // Here result is 0, because non-zero results returned above; so a same-project
                    // reply returns 0 with an error and an IsUpdateSameProject message, and the
                    // caller must read errorInfo to tell.
                    if (1 == helper.UnitUpdateParameter.IsSameProject)
                    {
                        DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_UPDATE_SAME_PROJECT,
                                                                (ulong)helper.UnitUpdateParameter.IsSameProject);
                        DataAccessLayerMessage.CreateDataAccessLayerMessage(helper.ErrorInfo, 
                                                                DataAccessLayerMessage.MSG.IsUpdateSameProject);
                        return result;
                    }

                    // A changed network is reported the same way: error entry plus
                    // IsUpdateChangeNetowrk message, and a return value of 0.
                    if (1 == helper.UnitUpdateParameter.IsChangeNetwork)
                    {
                        DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_UPDATE_CHANGE_NETWORK,
                                                                (ulong)helper.UnitUpdateParameter.IsChangeNetwork);
                        DataAccessLayerMessage.CreateDataAccessLayerMessage(helper.ErrorInfo,
                                                                DataAccessLayerMessage.MSG.IsUpdateChangeNetowrk);
                        return result;
                    }
                    // No blocking condition: an IsUpdateNormal message is added and nothing is
                    // updated on this non-forced path.
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(helper.ErrorInfo,
                                                                        DataAccessLayerMessage.MSG.IsUpdateNormal);
                    return result;
                }
            }
            

            // The same helper, and so the same UnitUpdateParameter, is reused for the update
            // command.
            helper.AccessType = IfID.UNIT_CONTROL_UPDATE;
            // DataSet.Clear removes the rows of every table, so the status-step entries, including
            // the message read above, are gone before the update runs.
            helper.ErrorInfo.Clear();
            // The update's result replaces the status result as the method's return value.
            ret = ExecRequestProc(ref helper);

            return ret;
        }

        /// <summary>
        /// ユニット書込み準備
        /// </summary>
        /// <param name="type">書込み種別</param>
        /// <param name="funcVersion">ファンクションバージョン</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort PrepareWriteFile(ushort type, out byte funcVersion, ref DataSet errorInfo) 
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // funcVersion is set before the busy return so the out parameter is assigned on every
            // path.
            funcVersion = 0;
            if (1 == ret)
            {
                return 1;
            }
            

            // type 1 selects the one-shot project; every other value, 0 included, uses the
            // all-project access types.
            IfID accessType = IfID.WRITE_ALL_PROJ_READY;
            if( 1 == type )
            {
                accessType = IfID.WRITE_ONESHOT_PROJ_READY;
            }
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(accessType,
                                                                     errorInfo);


            
            //アドインを使用して書込みプロジェクトのバージョン情報を取得する
            DataHelper dataHelper = new DataHelper();

            DataSet addinData;
            // Tool-use add-in data is loaded into DataHelper so it can report version info for the
            // project being written.
            AMAddinDataIF.GetAddinData(out addinData,AddinLayer.Common.TAUse.TOOL);
            dataHelper.SetAddinData(addinData, ref errorInfo);

            List<DataTable> toolAddinVersionInfoList = new List<DataTable>();
            DataTable toolAddinVersionInfo = new DataTable();


            // A failed version query ends the call before the unit is contacted.
            if (1 == dataHelper.GetToolAddinVersionInfo(out toolAddinVersionInfoList, ref errorInfo))
            {
                return 1;
            }
            // On success the first table of the list is used, so the list must have at least one
            // element.
            toolAddinVersionInfo = toolAddinVersionInfoList[0];

            // The version table goes out with the READY request.
            helper.TblRallevikWriteFileReqInfo = toolAddinVersionInfo;


            // The unit's answer is written into errorInfo's RALLEVIK_WRITE_FILE_INFO table, which
            // CheckOptionDriverMismatch then reads.
            helper.TblRallevikWriteFileResInfo = errorInfo.Tables["RALLEVIK_WRITE_FILE_INFO"];

            ushort result = ExecRequestProc(ref helper);
            // Only full success (0) reads the unit's function version and runs the option-driver
            // check.
            if ( result == 0 )
            {
                // helper.Unit is read only after the READY request has succeeded.
                funcVersion = helper.Unit.FuncVersion;
                // Types 0 and 1 are checked; the returned value then comes from
                // CheckOptionDriverMismatch, which is 1 whenever any row came back.
                if ((type == 0 || type == 1))
                {
                    //オプションドライバ確認
                    result = CheckOptionDriverMismatch(ref helper);
                }
            }
            return result;
        }

        /// <summary>
        /// ユニット書込み実行
        /// </summary>
        /// <param name="type">書込み種別</param>
        /// <param name="fileName">書込みファイル名</param>
        /// <param name="buffer">書込みファイルデータ</param>
        /// <param name="length">書込みファイルメモリ長</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort WriteUnitProject(ushort type, string fileName, byte[] buffer, ulong length, ref DataSet errorInfo) 
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before the write request is built.
            if (1 == ret)
            {
                return 1;
            }

            // As in PrepareWriteFile, type 1 is one-shot and every other value is the all-project
            // write.
            IfID accessType = IfID.WRITE_ALL_PROJ_DO;
            if (1 == type)
            {
                accessType = IfID.WRITE_ONESHOT_PROJ_DO;
            }

            // File name, bytes and length are passed as given; ExecRequestProc routes WRITE_*_DO
            // access types to accessor.WriteFile.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(accessType,
                                                                     errorInfo) {WriteFileParameter = new WriteFileParameter() { FileName = fileName, Buffer = buffer, Length = length } };

            ushort result = ExecRequestProc(ref helper);
            return result;
        }

        /// <summary>
        /// ユニット書込み完了
        /// </summary>
        /// <param name="type">書込み種別</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort CompleteWriteFile(ushort type, ref DataSet errorInfo) 
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before the finish request.
            if (1 == ret)
            {
                return 1;
            }

            // FINISH access types take ExecRequestProc's completion branch, where a failure while
            // helper.DoDisconnect is set also closes the connection.
            IfID accessType = IfID.WRITE_ALL_PROJ_FINISH;
            if (1 == type)
            {
                accessType = IfID.WRITE_ONESHOT_PROJ_FINISH;
            }

            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(accessType,
                                                                     errorInfo);

            ushort result = ExecRequestProc(ref helper);
            return result;
        }

        /// <summary>
        /// ユニット読込み準備
        /// </summary>
        /// <param name="type">フォルダ内にある情報を取得する</param>
        /// <param name="fileNameList">読込みファイル名リスト</param>
        /// <param name="fileTypeList">読込みファイル種別リスト</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort PrepareReadFile(ushort type, out List<string> fileNameList, out List<uint> fileTypeList, ref DataSet errorInfo) 
        {
            // Both lists start as null so a busy or failed call hands back null, not empty lists.
            fileNameList = null;
            fileTypeList = null;

            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            if (1 == ret)
            {
                return 1;
            }

            // READ_TOOL_PROJ_READY lists the folder contents for the given type.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.READ_TOOL_PROJ_READY,
                                                                     errorInfo) { ReadFileParameter = new ReadFileParameter() { ReadFileType = (byte) type } };

            ushort result = ExecRequestProc(ref helper);
            // The two lists are parallel, so FileNameList[i] has type FileTypeList[i]; the log
            // readers below look names up by this pairing.
            if (1 != result)
            {
                fileNameList = helper.ReadFileParameter.FileNameList;
                fileTypeList = helper.ReadFileParameter.FileTypeList;
            }

            return result;
        }

        /// <summary>
        /// ユニット読込み実行
        /// </summary>
        /// <param name="fileName">読込みファイル名</param>
        /// <param name="buffer">読込みファイルデータ</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort ReadUnitProject(string fileName, out byte[] buffer, ref DataSet errorInfo) 
        {
            // buffer stays null on a busy return or a result of 1.
            buffer = null;

            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            if (1 == ret)
            {
                return 1;
            }

            // NOT_FOLDER_INFO marks this as a single file read by name, not a folder listing.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.READ_TOOL_PROJ_DO,
                                                                     errorInfo)
                                                                  { ReadFileParameter = new ReadFileParameter() { FileName = fileName, ReadFileType = (byte) CM.READ_FOLDER_TYPE.NOT_FOLDER_INFO } };

            ushort result = ExecRequestProc(ref helper);

            // Any result other than 1 copies the buffer the read put into ReadFileParameter.
            if (1 != result)
            {
                buffer = helper.ReadFileParameter.Buffer;
            }
            return result;
        }

        /// <summary>
        /// ユニット読込み完了
        /// </summary>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort CompleteReadFile(ref DataSet errorInfo) 
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before the read finish request.
            if (1 == ret)
            {
                return 1;
            }

            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.READ_TOOL_PROJ_FINISH,
                                                                     errorInfo);

            ushort result = ExecRequestProc(ref helper);
            return result;
        }
        /// <summary>
        /// ユニットワンショット実行
        /// </summary>
        /// <param name="oneShotLog">ワンショットランログ</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort ExecuteOneshot(ref DataSet oneShotLog, ref DataSet errorInfo)
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before the one-shot run.
            if (1 == ret)
            {
                return 1;
            }

            // The run request carries no tables; results come from the log files read afterwards.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.ONESHOT_EXEC,
                                                                          errorInfo);

            ushort result = ExecRequestProc(ref helper);
            // Result 2 becomes 1 and no logs are read; any other code, 1 included, still goes on
            // to read the one-shot logs.
            if(result == 2)
            {
                return 1;
            }
            // The run result is replaced by the log read result.
            result = GetOneshotLogProc(ref oneShotLog, ref helper);

            //結果が取れなければエラー終了
            bool isNoEventLog = false;
            bool isNoErrorLog = false;

            // A missing EVENT_LOG table counts the same as an empty one.
            if (!oneShotLog.Tables.Contains("EVENT_LOG") ||
                0 >= oneShotLog.Tables["EVENT_LOG"].Rows.Count )
            {
                isNoEventLog = true;
            }

            if (!oneShotLog.Tables.Contains("UNIT_ERROR_INFO") ||
                0 >= oneShotLog.Tables["UNIT_ERROR_INFO"].Rows.Count)
            {
                isNoErrorLog = true;
            }

            // Only when both logs are empty is the run treated as failed, e.g. 3 event rows and 0
            // error rows still pass.
            if (isNoEventLog && isNoErrorLog)
            {
                // ワンショット試験が失敗し、結果が取得できない場合
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.ONESHOT_FAILED_NO_LOG);
                return 1;

            }

            return result;
        }

        /// <summary>
        /// 履歴情報取得
        /// </summary>
        /// <param name="historyID">履歴ID</param>
        /// <param name="historyInfo">履歴情報</param>
        /// <param name="projectList">プロジェクト情報リスト</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort GetHistory(ushort historyID,
                                        ref DataSet historyInfo, ref List<DataSet> projectList, ref DataSet errorInfo)
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before any log is read.
            if (1 == ret)
            {
                return 1;
            }

            // NORMAL_END is overwritten by whichever log reader runs.
            ushort result = CM.ERR_NO.NORMAL_END;

            // The lookup accepts only historyID 1, 2 or 3, so the final else below serves 3; other
            // IDs throw KeyNotFoundException here.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(GetHistory2IfID[ historyID ],
                                                                     errorInfo);

            // Each reader sets its own READY, DO and FINISH access types on the helper, so the
            // type chosen above is replaced.
            if (1 == historyID)
            {
                // エラーログ
                result = GetErrorLogProc(ref historyInfo, ref helper);
             }

            else if (2 == historyID)
            {
                // イベントログ
                result = GetEventLogProc(ref historyInfo, ref helper);
            }
            else
            {
                // 失敗ログ
                result = GetFailLogProc(ref historyInfo, ref helper);
            }

            // Project display info is fetched for any result other than 1, using the names the
            // reader gathered in EventLogParameter.NameLogList; when the fail-log version check
            // returns 1, this step is skipped.
            if (1 != result)
            {
                // GetDispInfoProc replaces projectList with one entry per fetched name, parsed
                // against the caller's first DataSet as a template; its own result is not
                // returned.
                GetDispInfoProc(ref projectList, helper.EventLogParameter.NameLogList, ref helper, ref errorInfo);
            }
            return result;
        }

        /// <summary>
        /// ユニットサーバ/装置とのコネクション確認
        /// </summary>
        /// <param name="ServerData">uint サーバ情報</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort ExecuteServerCommuTest(DataSet ServerData, DataVersion dataVer, ref DataSet errorInfo)
        {

            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before the server test is built.
            if (1 == ret)
            {
                return 1;
            }

            // Test results go to errorInfo's COMMUTESTRES table; server settings come from the SRV
            // table.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.COMMUTEST_SERVER, errorInfo)
                                                                    {
                                                                        TblCommuTestServer = ServerData.Tables["SRV"],
                                                                        TblCommuTestRes = errorInfo.Tables["COMMUTESTRES"]};
            ushort result = CM.ERR_NO.NORMAL_END;

            //for CI : バージョンチェックを追加
            //サーバーコネクションテストをサポートしていなければ、エラーとする。
            //現時点ではファンクションバージョン6以上でなければ、サーバーコネクションテストは実施できない。
            byte CommuTestReqCompatVer = COMMUTEST_REQUEST_VERSION;
            // The unit must have function version COMMUTEST_REQUEST_VERSION (6) or higher, e.g. 5
            // is rejected with an error and 1; the threshold is a public static field, so other
            // code can change it.
            byte fv = DataAccessManager.Instance.MESIFUnitAccessManager.CurrentHelper.Unit.FuncVersion;
            if (fv < CommuTestReqCompatVer)
            {
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_COMMUTEST_UNSUPPORTED_UNIT_VERSION);
                return 1;
            }

            // バイナリファイルのバージョン取得
            byte writeBinVerMajor;
            // The data's major version must parse as a byte (0 to 255); empty or non-numeric text,
            // or a value above 255, is reported with the same unsupported-version error.
            bool isFound = byte.TryParse(dataVer.GetMajorVersion(), out writeBinVerMajor);
            if (!isFound)
            {
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_COMMUTEST_UNSUPPORTED_UNIT_VERSION);
                return 1;
            }
            // CanWriteBin compares the data's major version against the unit's function version;
            // when it fails, the functions the data uses are written as unsupported errors
            // straight into errorInfo.
            bool isWriteToUnit = VersionInfo.CanWriteBin(writeBinVerMajor, fv);
            if (!isWriteToUnit)
            {
                List<DataVersion.FunctionNo> usedFunction = dataVer.GetUsedFunction();
                VersionInfo.SetUnsupportedFuncError(usedFunction, fv, ref errorInfo);
                return 1;
            }
            result = ExecRequestProc(ref helper);

            // Result 2 is reported as 1; any other code is returned as it is.
            if (result == 2)
            {
                return 1;
            }
            return result;
        }

        /// <summary>
        /// ユニットサーバ/装置とのコネクション確認
        /// </summary>
        /// <param name="DeviceData">Unit サーバ情報/装置情報</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort ExecuteDeviceCommuTest(DataSet DeviceData, DataVersion dataVer, ref DataSet errorInfo)
        {

            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before the device test is built.
            if (1 == ret)
            {
                return 1;
            }

            // Same flow as the server test but with the DEV table and COMMUTEST_DEVICE.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.COMMUTEST_DEVICE, errorInfo)
                                                                    {
                                                                        TblCommuTestDevice = DeviceData.Tables["DEV"],
                                                                        TblCommuTestRes = errorInfo.Tables["COMMUTESTRES"]};
            ushort result = CM.ERR_NO.NORMAL_END;

            //for CI : バージョンチェックを追加
            //装置コネクションテストをサポートしていなければ、エラーとする。
            //現時点ではファンクションバージョン6以上でなければ、機器コネクションテストは実施できない。
            byte CommuTestReqCompatVer = COMMUTEST_REQUEST_VERSION;
            byte fv = DataAccessManager.Instance.MESIFUnitAccessManager.CurrentHelper.Unit.FuncVersion;
            // Same threshold as the server test: function version below 6 is rejected.
            if (fv < CommuTestReqCompatVer)
            {
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_COMMUTEST_UNSUPPORTED_UNIT_VERSION);
                return 1;
            }

            // バイナリファイルのバージョン取得
            byte writeBinVerMajor;
            // Same major-version parse as the server test.
            bool isFound = byte.TryParse(dataVer.GetMajorVersion(), out writeBinVerMajor);
            if (!isFound)
            {
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_COMMUTEST_UNSUPPORTED_UNIT_VERSION);
                return 1;
            }
            // Same compatibility check; on failure the unsupported functions go into errorInfo.
            bool isWriteToUnit = VersionInfo.CanWriteBin(writeBinVerMajor, fv);
            if (!isWriteToUnit)
            {
                List<DataVersion.FunctionNo> usedFunction = dataVer.GetUsedFunction();
                VersionInfo.SetUnsupportedFuncError(usedFunction, fv, ref errorInfo);
                return 1;
            }
            result = ExecRequestProc(ref helper);

            // Result 2 is reported as 1.
            if (result == 2)
            {
                return 1;
            }
            return result;
        }

        #region 履歴情報取得

        /// <summary>
        /// エラーログ取得
        /// </summary>
        /// <param name="historyInfo">履歴情報</param>
        /// <param name="helper">ユニットアクセス用のヘルパ</param>
        /// <returns>実行結果</returns>
        private static ushort GetErrorLogProc(ref DataSet historyInfo, ref MESIFUnitAccessHelper helper)
        {
            // A fresh ReadFileParameter keeps no file lists from an earlier request; READY lists
            // the error log folder into it.
            helper.ReadFileParameter = new ReadFileParameter() { ReadFileType = (byte) CM.READ_FOLDER_TYPE.ERROR_LOG_FOLDER };
            // The new EventLogParameter collects the project names that GetHistory later passes to
            // GetDispInfoProc.
            helper.EventLogParameter = new EventLogParameter();
            helper.TblUnitErrorInfo = historyInfo.Tables["UNIT_ERROR_INFO"];
            helper.TblUnitErrorDetailInfo = historyInfo.Tables["UNIT_ERROR_DETAIL_INFO"];


            helper.AccessType = IfID.READ_ERROR_LOG_READY;

            // The READY result gates every later step; a 1 here skips the reads and the finish.
            ushort result = ExecRequestProc(ref helper);

            // The bytes of every file read are joined into this buffer before parsing.
            Byte[] allBuffer = new byte[0]{ };
            // Order matters: the diff file is read before the full file, so its bytes come first,
            // e.g. a 40-byte diff and a 200-byte full log give 240 bytes with the diff at offset
            // 0.
            byte[] diff = new byte[2] { (byte) CM.READ_FOLDER_TYPE.ERROR_LOG_DIFF_FILE, (byte) CM.READ_FOLDER_TYPE.ERROR_LOG_FILE };
            foreach (byte log in diff)
            {
                // A file type is read only if the folder listed it and no earlier step returned 1;
                // the first failure stops further reads.
                if (1 != result && helper.ReadFileParameter.FileTypeList.Contains(log))
                {
                    // IndexOf finds the first entry of that type, and the name at the same
                    // position is read.
                    int index = helper.ReadFileParameter.FileTypeList.IndexOf(log);
                    helper.ReadFileParameter.FileName = helper.ReadFileParameter.FileNameList[index];
                    helper.AccessType = IfID.READ_ERROR_LOG_DO;
                    result = ExecRequestProc(ref helper);
                }
                // Only a file read in this pass is appended, so a skipped type adds nothing.
                if (1 != result && helper.ReadFileParameter.FileTypeList.Contains(log) && helper.ReadFileParameter.Buffer != null)
                {
                    // Concat with ToArray builds a new array each time, holding the old bytes
                    // followed by the new ones.
                    allBuffer = allBuffer.Concat(helper.ReadFileParameter.Buffer).ToArray();
                }
            }

            // After a failure the FINISH request is not sent and 1 is returned.
            if (1 != result)
            {
                // With no bytes, because neither file was listed, parsing is skipped but FINISH is
                // still sent.
                if (0 < allBuffer.Length)
                {
                    // A usable offset must be found from position 0 before SetErrorLogInfo parses
                    // the buffer into the error tables.
                    result = helper.GetEnableErrorLogOffset(allBuffer, 0);
                    if (1 != result)
                    {
                        result = helper.SetErrorLogInfo(allBuffer);
                    }
                }

                // The FINISH request's result becomes the return value; a parse result is not
                // carried past this point.
                helper.AccessType = IfID.READ_ERROR_LOG_FINISH;
                result = ExecRequestProc(ref helper);
            }

            return result;
        }


        /// <summary>
        /// イベントログ取得
        /// </summary>
        /// <param name="historyInfo">履歴情報</param>
        /// <param name="helper">ユニットアクセス用のヘルパ</param>
        /// <returns>実行結果</returns>
        private static ushort GetEventLogProc(ref DataSet historyInfo, ref MESIFUnitAccessHelper helper)
        {
            // READY lists the event log folder into a fresh ReadFileParameter.
            helper.ReadFileParameter = new ReadFileParameter() { ReadFileType = (byte) CM.READ_FOLDER_TYPE.EVENT_LOG_FOLDER };
            helper.EventLogParameter = new EventLogParameter();

            // Event history binds six tables: event, detail, OP action, AP action, DB action and
            // value logs.
            helper.TblEventLog = historyInfo.Tables["EVENT_LOG"];
            helper.TblDetailLog = historyInfo.Tables["DETAIL_LOG"];
            helper.TblOPActionLog = historyInfo.Tables["OP_ACTION_LOG"];
            helper.TblAPActionLog = historyInfo.Tables["AP_ACTION_LOG"];
            helper.TblDBActionLog = historyInfo.Tables["DB_ACTION_LOG"];
            helper.TblValueLog = historyInfo.Tables["VALUE_LOG"];

            helper.AccessType = IfID.READ_EVENT_LOG_READY;

            // As in the error log reader, a 1 from READY skips all reads and the finish.
            ushort result = ExecRequestProc(ref helper);


            Byte[] allBuffer = new byte[0]{ };
            // The diff file's bytes come before the full file's bytes in the joined buffer.
            byte[] diff = new byte[2] { (byte) CM.READ_FOLDER_TYPE.EVENT_LOG_DIFF_FILE, (byte) CM.READ_FOLDER_TYPE.EVENT_LOG_FILE };
            foreach (byte log in diff)
            {
                // Each type is read only if listed and nothing has failed yet.
                if (1 != result && helper.ReadFileParameter.FileTypeList.Contains(log))
                {
                    int index = helper.ReadFileParameter.FileTypeList.IndexOf(log);
                    helper.ReadFileParameter.FileName = helper.ReadFileParameter.FileNameList[index];
                    helper.AccessType = IfID.READ_EVENT_LOG_DO;
                    result = ExecRequestProc(ref helper);
                }
                // Only a file read in this pass with a non-null buffer is appended.
                if (1 != result && helper.ReadFileParameter.FileTypeList.Contains(log) && helper.ReadFileParameter.Buffer != null)
                {
                    allBuffer = allBuffer.Concat(helper.ReadFileParameter.Buffer).ToArray();
                }
            }

            // FINISH is sent only when every earlier step succeeded.
            if (1 != result)
            {
                if (0 < allBuffer.Length)
                {
                    // The detail-log offset must be found from 0 before SetDetailLogInfo fills the
                    // bound tables.
                    result = helper.GetEnableDetailLogOffset(allBuffer, 0);
                    if (1 != result)
                    {
                        result = helper.SetDetailLogInfo(allBuffer);
                    }
                }

                // FINISH's result replaces the parse result as the return value.
                helper.AccessType = IfID.READ_EVENT_LOG_FINISH;
                result = ExecRequestProc(ref helper);
            }

            return result;
        }

        /// <summary>
        /// 失敗ログ取得
        /// </summary>
        /// <param name="historyInfo">履歴情報</param>
        /// <param name="helper">ユニットアクセス用のヘルパ</param>
        /// <returns>実行結果</returns>
        private static ushort GetFailLogProc(ref DataSet historyInfo, ref MESIFUnitAccessHelper helper)
        {
            ushort result = CM.ERR_NO.NORMAL_END;

            // Fail logs need function version 100 or higher; the check runs before any parameter
            // is set, so EventLogParameter is left as it was.
            byte fv = DataAccessManager.Instance.MESIFUnitAccessManager.CurrentHelper.Unit.FuncVersion;
            if (100 > fv)
            {
                // The error is recorded through the helper and 1 returned, so GetHistory skips the
                // display-info step.
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_GET_FAIL_LOG_UNSUPPORTED_UNIT_VERSION);
                return 1;
            }

            helper.ReadFileParameter = new ReadFileParameter() { ReadFileType = (byte) CM.READ_FOLDER_TYPE.FAIL_LOG_FOLDER };
            helper.EventLogParameter = new EventLogParameter();

            // Fail history binds fail, detail, DB action and value tables, with no OP or AP action
            // tables.
            helper.TblFailLog = historyInfo.Tables["FAIL_LOG"];
            helper.TblDetailLog = historyInfo.Tables["DETAIL_LOG"];
            helper.TblDBActionLog = historyInfo.Tables["DB_ACTION_LOG"];
            helper.TblValueLog = historyInfo.Tables["VALUE_LOG"];

            helper.AccessType = IfID.READ_FAIL_LOG_READY;

            // READY lists the fail log folder.
            result = ExecRequestProc(ref helper);

            Byte[] allBuffer = new byte[0]{ };
            // Diff file first, then the full fail log, as in the other readers.
            byte[] diff = new byte[2] { (byte) CM.READ_FOLDER_TYPE.FAIL_LOG_DIFF_FILE, (byte) CM.READ_FOLDER_TYPE.FAIL_LOG_FILE };
            foreach (byte log in diff)
            {
                // A type is read only if it was listed and nothing has failed yet.
                if (1 != result && helper.ReadFileParameter.FileTypeList.Contains(log))
                {
                    int index = helper.ReadFileParameter.FileTypeList.IndexOf(log);
                    helper.ReadFileParameter.FileName = helper.ReadFileParameter.FileNameList[index];
                    helper.AccessType = IfID.READ_FAIL_LOG_DO;
                    result = ExecRequestProc(ref helper);
                }
                // Only buffers from successful reads of listed types are appended.
                if (1 != result && helper.ReadFileParameter.FileTypeList.Contains(log) && helper.ReadFileParameter.Buffer != null)
                {
                    allBuffer = allBuffer.Concat(helper.ReadFileParameter.Buffer).ToArray();
                }
            }

            if (1 != result)
            {
                if (0 < allBuffer.Length)
                {
                    // The fail-log offset is searched from 0 before SetDetailFailLogInfo parses.
                    result = helper.GetEnableDetailFailLogOffset(allBuffer, 0);
                    if (1 != result)
                    {
                        result = helper.SetDetailFailLogInfo(allBuffer);
                    }
                }

                // FINISH is sent after any parse and its result is returned.
                helper.AccessType = IfID.READ_FAIL_LOG_FINISH;
                result = ExecRequestProc(ref helper);
            }

            return result;
        }
        #endregion

        /// <summary>
        /// ワンショットログ取得
        /// </summary>
        /// <param name="historyInfo">履歴情報</param>
        /// <param name="helper">ユニットアクセス用のヘルパ</param>
        /// <returns>実行結果</returns>
        private static ushort GetOneshotLogProc(ref DataSet historyInfo, ref MESIFUnitAccessHelper helper)
        {
            // ワンショットの診断用データ取得有無のファイルを読み込む
            helper.ReadFileParameter = new ReadFileParameter() { ReadFileType = (byte) CM.READ_FOLDER_TYPE.ONESHOT_LOG_FILE };
            // READY lists the one-shot log files; ExecRequestProc sets isReadWriteFile for this
            // type.
            helper.AccessType = IfID.READ_ONESHOT_LOG_READY;

            // A 1 from READY skips both file reads and the finish request.
            ushort result = ExecRequestProc(ref helper);
            // Both sub-results start at 0, so a file that was not listed counts as success.
            ushort resultDetailLog = 0;
            ushort resultErrorLog = 0;

            // 診断用ファイルがあれば診断用ログ情報を取得
            if (1 != result && helper.ReadFileParameter.FileTypeList.Contains((byte)CM.READ_FOLDER_TYPE.ONESHOT_DIAG_LOG_FILE))
            {
                // 取得の準備
                int index = helper.ReadFileParameter.FileTypeList.IndexOf((byte)CM.READ_FOLDER_TYPE.ONESHOT_DIAG_LOG_FILE);
                // The diagnostic log file is read by the name found at the same index in the
                // listing.
                helper.ReadFileParameter.FileName = helper.ReadFileParameter.FileNameList[index];
                // IsOneshot is set only for this diagnostic read; the error log read below reuses
                // the same parameter.
                helper.EventLogParameter = new EventLogParameter() { IsOneshot = true };
                helper.AccessType = IfID.READ_ONESHOT_LOG_DO;

                // The diagnostic log fills the same six tables as event history.
                helper.TblEventLog = historyInfo.Tables["EVENT_LOG"];
                helper.TblDetailLog = historyInfo.Tables["DETAIL_LOG"];
                helper.TblOPActionLog = historyInfo.Tables["OP_ACTION_LOG"];
                helper.TblAPActionLog = historyInfo.Tables["AP_ACTION_LOG"];
                helper.TblDBActionLog = historyInfo.Tables["DB_ACTION_LOG"];
                helper.TblValueLog = historyInfo.Tables["VALUE_LOG"];

                // ログ取得
                resultDetailLog = ExecRequestProc(ref helper);

                // Parsing needs a successful read, a non-null buffer, and no unit processing
                // timeout.
                if (1 != resultDetailLog && helper.ReadFileParameter.Buffer != null && !helper.IsUnitProcTimeout)
                {
                    // 診断用ログ情報を設定
                    byte[] buffer = helper.ReadFileParameter.Buffer;
                    // Parsing goes ahead whatever GetEnableDetailLogOffset returns; only
                    // SetDetailLogInfo's result is kept in resultDetailLog.
                    helper.GetEnableDetailLogOffset(buffer, 0);
                    resultDetailLog = helper.SetDetailLogInfo(buffer);

                }

            }

            // 診断用ファイルがあれば診断用ログ情報を取得
            if (1 != result && helper.ReadFileParameter.FileTypeList.Contains((byte)CM.READ_FOLDER_TYPE.ONESHOT_ERR_LOG_FILE))
            {
                // 取得の準備
                int index = helper.ReadFileParameter.FileTypeList.IndexOf((byte)CM.READ_FOLDER_TYPE.ONESHOT_ERR_LOG_FILE);
                // The error log file reuses the helper and replaces the file name set for the
                // diagnostic file.
                helper.ReadFileParameter.FileName = helper.ReadFileParameter.FileNameList[index];
                helper.AccessType = IfID.READ_ONESHOT_LOG_DO;

                // The error log fills the unit error and error detail tables.
                helper.TblUnitErrorInfo = historyInfo.Tables["UNIT_ERROR_INFO"];
                helper.TblUnitErrorDetailInfo = historyInfo.Tables["UNIT_ERROR_DETAIL_INFO"];

                // ログ取得
                resultErrorLog = ExecRequestProc(ref helper);

                // No timeout check here; resultErrorLog reflects the read, and SetErrorLogInfo's
                // result is not kept.
                if (1 != resultErrorLog && helper.ReadFileParameter.Buffer != null)
                {
                    // 診断用ログ情報を設定
                    byte[] buffer = helper.ReadFileParameter.Buffer;
                    helper.GetEnableErrorLogOffset(buffer, 0);
                    helper.SetErrorLogInfo(buffer);
                }
            }

            // ワンショット完了
            if (1 != result)
            {
                // FINISH goes out whenever READY succeeded, even if a file read failed.
                helper.AccessType = IfID.READ_ONESHOT_LOG_FINISH;
                result = ExecRequestProc(ref helper);
            }

            // 個別に取得処理を実施するため、個別の取得結果をrerutnに格納する。
            if ((1 == resultDetailLog) || (1 == resultErrorLog))
            {
                // Either file read failing forces 1, even after a successful FINISH.
                result = 1;
            }

            // FINISH is not sent when READY failed, so the access type is still READY or DO, for
            // which ExecRequestProc set the flag; it is cleared here, while after FINISH
            // ExecRequestProc has already cleared it.
            if (IfID.READ_ONESHOT_LOG_FINISH != helper.AccessType)
            {
                isReadWriteFile = false;
            }
            
            return result;
        }

        /// <summary>
        /// 有効なプロジェクトの名称表示、通信能ログ情報、プロジェクト情報を取得する
        /// </summary>
        /// <param name="projectList">プロジェクトリスト</param>
        /// <param name="list">圧縮ファイル名称リスト</param>
        /// <param name="helper">ユニットアクセス用のヘルパ</param>
        /// <param name="errorInfo">エラー情報格納用データセット</param>
        /// <returns>実行結果</returns>
        private static ushort GetDispInfoProc(ref List<DataSet> projectList, SortedList<int, string> list,
                                              ref MESIFUnitAccessHelper helper, ref DataSet errorInfo)
        {
            // isFileMiss records that a wanted project name was absent from the unit's listing.
            bool isFileMiss = false;
            // 名称表示情報を返却可能な場合のみ取得
            helper.ReadFileParameter = new ReadFileParameter() { ReadFileType = (byte) CM.READ_FOLDER_TYPE.PROJECT_INFO_FOLDER };
            helper.AccessType = IfID.READ_DISPINFO_READY;

            // READY lists the project-info folder.
            ushort result = ExecRequestProc(ref helper);

            List<string> unitFileList = helper.ReadFileParameter.FileNameList;
            List<byte[]> fileList = new List<byte[]>();

            // Reads happen only if READY succeeded and the listing contains the project-info
            // folder type.
            if (1 != result && helper.ReadFileParameter.FileTypeList.Contains((byte) CM.READ_FOLDER_TYPE.PROJECT_INFO_FOLDER))
            {
                // Entries are visited in ascending key order, so fileList positions follow the
                // keys, e.g. keys 3 and 7 put key 3's file at index 0.
                foreach (KeyValuePair<int, string> pair in list.OrderBy(pair => pair.Key))
                {
                    // Each name present on the unit gets its own ReadFileParameter and DO request.
                    if (unitFileList.Contains(pair.Value))
                    {
                        // 名称表示情報取得準備
                        helper.ReadFileParameter = new ReadFileParameter()
                        {
                            ReadFileType = (byte) CM.READ_FOLDER_TYPE.PROJECT_INFO_FOLDER,
                            FileName = pair.Value
                        };
                        helper.AccessType = IfID.READ_DISPINFO_DO;
                        result = ExecRequestProc(ref helper);
                    }
                    else
                    {
                        // プロジェクト情報なしの場合は異常終了せず、returnで終了する
                        isFileMiss = true;
                        // A missing name sets result 1 but isFileMiss still lets the FINISH
                        // request go out below.
                        result = 1;
                    }

                    if (1 != result)
                    {
                        // Each successful read adds its buffer at the next position.
                        fileList.Add(helper.ReadFileParameter.Buffer);
                    }
                    else
                    {
                        // A null marks the failed entry and the loop stops, so later names get no
                        // entry and fileList can be shorter than list.
                        fileList.Add(null);
                        break;
                    }

                }
            }
            // FINISH is sent after success or after a missing file; a failed read of a listed file
            // skips it.
            if (1 != result || isFileMiss)
            {
                helper.AccessType = IfID.READ_DISPINFO_FINISH;
                result = ExecRequestProc(ref helper);
            }

            // 下記はBuffer取得が失敗した場合及び失敗を検知した場合であってもそのまま動くように実装。
            ushort convertResult = 1;
            // The caller's first DataSet is the parsing template, so projectList must have at
            // least one element; a new list then replaces it, and the template is not part of the
            // output.
            DataSet addinDataSetForParse = projectList[0];
            projectList = new List<DataSet>();

            foreach(byte[] file in fileList)
            {
                // A null file gives a null project, keeping the output aligned with fileList.
                if(null == file)
                {
                    projectList.Add(null);
                    continue;
                }
                int index = fileList.IndexOf(file);

                // DataSet.Clone copies the schema without rows, so each parsed project starts from
                // empty tables shaped like the template.
                DataSet project = addinDataSetForParse.Clone();
                convertResult = ProjectDataAccessIf.ConvertToProjectData(file, ref project, ref errorInfo);
                // A conversion failure yields a null entry instead of stopping the loop; errors go
                // to errorInfo.
                if (1 != convertResult)
                {
                    projectList.Add(project);
                }
                else
                {
                    projectList.Add(null);
                }
            }


            // The returned value is the request result, not any conversion result.
            return result;

        }

        #region コネクション処理

        /// <summary>
        /// ユニットとの通信コネクションを確立する
        /// </summary>
        /// <param name="helper">ユニットアクセス用のヘルパ</param>
        /// <returns>実行結果</returns>
        private static ushort ConnectUnitProc(ref MESIFUnitAccessHelper helper)
        {
            // Connection setup takes its accessor from the manager, not from ExecRequestProc.
            MESIFUnitAccessManager manager = DataAccessManager.Instance.MESIFUnitAccessManager;
            MESIFUnitAccessor accessor;

            ushort ret = CM.ERR_NO.NORMAL_END;

            // thislock makes connects, disconnects and reconnects run one at a time, including the
            // background WaitDisconnect.
            lock (thislock)
            {
                // RequestStartUnitAccess returns the accessor that the connect and send steps use.
                ret = manager.RequestStartUnitAccess(ref helper, out accessor);
                // The connection is opened only when the manager granted the start, which also
                // covers a reconnect after the link was dropped.
                if (ret == CM.ERR_NO.NORMAL_END)
                {
                    //異常切断されていた場合、再接続する
                    ret = accessor.ConnectUnit();
                }

                if (ret == CM.ERR_NO.NORMAL_END)
                {
                    // The start message goes over the new connection; if it fails, the connection
                    // is closed again.
                    ret = accessor.SendMessage();
                    if (ret != CM.ERR_NO.NORMAL_END)
                    {
                        accessor.DissconnectUnit();
                    }
                }

                // CompleteStartUnitAccess runs only on full success; any failure instead adds the
                // IsConnectionFailed message.
                if (ret == CM.ERR_NO.NORMAL_END)
                {
                    manager.CompleteStartUnitAccess(ref helper, ref accessor);
                }
                else
                {
                    DataAccessLayerMessage.CreateDataAccessLayerMessage(helper.ErrorInfo,
                                                                        DataAccessLayerMessage.MSG.IsConnectionFailed);
                }
            }

            
            return ret;
        }

        /// <summary>
        /// ユニットとの通信コネクションを解除する
        /// </summary>
        /// <remarks>
        /// doEndAuthenticationについて
        /// コネクション確認のタイミングで切れていた場合、能認証は行わない
        /// </remarks>
        /// <param name="helper">ユニットアクセス用のヘルパ</param>
        /// <returns>実行結果</returns>
        private static ushort DisconnectUnitProc(ref MESIFUnitAccessHelper helper, bool doEndAuthentication = true)
        {
            // The disconnect uses the same manager, under the same lock as connect.
            MESIFUnitAccessManager manager = DataAccessManager.Instance.MESIFUnitAccessManager;
            MESIFUnitAccessor accessor;

            ushort ret = CM.ERR_NO.NORMAL_END;

            lock (thislock)
            {
                // RequestEndUnitAccess returns the accessor for this connection.
                ret = manager.RequestEndUnitAccess(ref helper, out accessor);
                // The end message is sent only when the request was granted, the unit has not
                // timed out, and doEndAuthentication is true.
                if (ret==CM.ERR_NO.NORMAL_END && !accessor.IsUnitProcTimeout)
                {
                    if (doEndAuthentication)
                        ret = accessor.SendMessage();
                }

                //アクセスをきちんと終了したかどうかに係らない
                if (null != accessor.UMClient)
                {
                    // The socket is closed whenever a client exists, even if the end message
                    // failed; ret is not returned.
                    ret = accessor.DissconnectUnit();
                }

                // CompleteEndUnitAccess always runs, and isReadWriteFile is then cleared inside
                // the lock, which releases any WaitDisconnect poll.
                manager.CompleteEndUnitAccess(ref helper, ref accessor);

                //アクセス終了した場合は読書込書ファイルフラグをOFFする(リトライがFALSEの原因)
                isReadWriteFile = false;
            }

            // ユニット接続解除が終了するまで待たないので必ず成功を返しておく
            return CM.ERR_NO.NORMAL_END;
        }
        #endregion

        #region ユニット探索

        /// <summary>
        /// ユニット探索実行
        /// </summary>
        /// <param name="helper">ユニットアクセス用のヘルパ</param>
        /// <returns>実行結果</returns>
        private static ushort LookupUnitProc(ref MESIFUnitAccessHelper helper)
        {
            // Lookup takes its accessor from the manager's lookup request.
            MESIFUnitAccessManager manager = DataAccessManager.Instance.MESIFUnitAccessManager;
            MESIFUnitAccessor accessor;

            //ユニット探索はキャンセルはできない

            ushort ret = ret = manager.RequestUnitLookup(ref helper, out accessor);
            // LookupUnit runs only if the request was granted; CompleteUnitLookup runs either way
            // so the manager can release the lookup.
            if (1 != ret)
            {
                ret = accessor.LookupUnit();
            }
            manager.CompleteUnitLookup(ref helper, ref accessor);

            return ret;
        }
        #endregion

        #region ユニット確認

        /// <summary>
        /// ユニット確認実行
        /// </summary>
        /// <param name="helper">ユニットアクセス用のヘルパ</param>
        /// <returns>実行結果</returns>
        private static ushort ConfirmUnitProc(ref MESIFUnitAccessHelper helper)
        {
            // Confirm uses the manager's confirm pair the same way lookup does.
            MESIFUnitAccessManager manager = DataAccessManager.Instance.MESIFUnitAccessManager;
            MESIFUnitAccessor accessor;

            //ユニット探索はキャンセルはできない

            ushort ret = ret = manager.RequestUnitConfirm(ref helper, out accessor);
            // ConfirmUnit runs only when the request was granted; completion always follows.
            if (1 != ret)
            {
                ret = accessor.ConfirmUnit();
            }
            manager.CompleteUnitConfirm(ref helper, ref accessor);

            return ret;
        }
        #endregion

        #region 通信処理
        /// <summary>
        /// ユニットとの接続を再度行い、助成データとエラー情報をクリアする。
        /// </summary>
        /// <param name="helper">ユニットアクセス用のヘルパー</param>
        /// <param name="accessor">処理に合わせて生成されるユニット処理振い分けのためのクラス</param>
        /// <returns>実行結果</returns>
        private static ushort ReConnectUnitProc(ref MESIFUnitAccessHelper helper, ref MESIFUnitAccessor accessor)
        {
            // The current access type is saved because disconnect and connect overwrite it.
            IfID tempType = helper.AccessType;
            helper.AccessType = IfID.UNIT_ACCESS_FINISH;
            // A full disconnect with the end message, then a fresh connect; no VERIFY_FOR_CONNECT
            // follows, unlike the public ConnectUnit.
            DisconnectUnitProc(ref helper);
            helper.AccessType = IfID.UNIT_ACCESS_START;
            ushort ret = ConnectUnitProc(ref helper);

            if(1 != ret)
            {
                // On success the accessor takes the new client, so the retry in ExecRequestProc
                // goes over the new connection.
                accessor.UMClient = MESIFUnitAccessManager.CurrentUMClient;
                // Errors from the failed attempt and the reconnect are cleared so only the retry's
                // outcome stays in the error DataSet.
                helper.ErrorInfo.Clear();
            }

            // The saved access type is put back so the retry sends the original request.
            helper.AccessType = tempType;
            return ret;
        }

        /// <summary>
        /// ユニットアクセスを実行する
        /// </summary>
        /// <param name="helper">ユニットアクセス用のヘルパ</param>
        private static ushort ExecRequestProc(ref MESIFUnitAccessHelper helper)
        {
            MESIFUnitAccessManager manager = DataAccessManager.Instance.MESIFUnitAccessManager;
            MESIFUnitAccessor accessor;

            // The manager gives the accessor for this request, or 1 when there is no usable
            // connection.
            ushort ret = manager.RequestSendMessage(ref helper, out accessor);

            bool doDisconnect = false;

            // Only 1 stops here; no accessor is used and CompleteSendMessage is not called.
            if (1 == ret) // if Not Connect
            {
                return 1;
            }

            // result starts at 1, so an access type with no case below, and the four session types
            // at the end, return 1.
            ushort result = 1;

            //ワンショットはブロックし続けるため、ファイルリードライテキストが読めないケースが発生する。
            switch (helper.AccessType)
            {
                // One-shot write READY and DO and one-shot log READY and DO set the flag before
                // the request goes out, so a DisconnectUnit(helper) call during them waits.
                case IfID.WRITE_ONESHOT_PROJ_READY:
                case IfID.WRITE_ONESHOT_PROJ_DO:

                case IfID.READ_ONESHOT_LOG_READY:
                case IfID.READ_ONESHOT_LOG_DO:
                    isReadWriteFile = true;
                    break;
            }

            // The second switch picks how the request is carried: a plain message, a finishing
            // message, a file read or write, or an option-driver transfer.
            switch (helper.AccessType)
            {
                case IfID.UNIT_CONTROL_START:
                case IfID.UNIT_CONTROL_STOP:
                case IfID.GET_UPDATE_STATUS:
                case IfID.UNIT_CONTROL_UPDATE:

                case IfID.GET_UNIT_DIAGNOSIS:
                case IfID.GET_SERVER_DIAGNOSIS:
                case IfID.GET_DEVICE_DIAGNOSIS:
                case IfID.GET_DBBUF_DIAGNOSIS:
                case IfID.GET_SDCARD_DIAGNOSIS:

                case IfID.GET_SERVER_PERFORMANCE:
                case IfID.GET_DEVICE_PERFORMANCE:
                case IfID.GET_TRIG_PERFORMANCE:
                case IfID.GET_TEST_SETTING:
                case IfID.CHANGE_TEST_SETTING:

                case IfID.CLEAR_UNIT_ERROR:
                case IfID.CLEAR_ERROR_LOG:
                case IfID.CLEAR_EVENT_LOG:
                case IfID.CLEAR_PEAK_DBBUF:
                case IfID.CLEAR_PEAK_SERVER:
                case IfID.CLEAR_PEAK_DEVICE:
                case IfID.CLEAR_PEAK_TRGBUF:

                case IfID.DBBUF_OPERATION_RESEND:
                case IfID.DBBUF_OPERATION_STOP:
                case IfID.DBBUF_OPERATION_CLEAR:

                case IfID.SDCARD_OPERATION:

                case IfID.READ_TOOL_PROJ_READY:
                case IfID.WRITE_ALL_PROJ_READY:
                case IfID.VERIFY_FOR_CONNECT:
                case IfID.VERIFY_PROJECT_DO:

                case IfID.READ_ERROR_LOG_READY:
                case IfID.READ_EVENT_LOG_READY:
                case IfID.READ_DISPINFO_READY:
                case IfID.WRITE_ONESHOT_PROJ_READY:
                case IfID.ONESHOT_EXEC:
                case IfID.READ_ONESHOT_LOG_READY:
                case IfID.GET_PROGRESS_INFO:
                case IfID.CANCEL_REQUEST:

                case IfID.COMMUTEST_DEVICE:
                case IfID.COMMUTEST_SERVER:

                case IfID.GET_DB_TABLE_INFO:
                case IfID.GET_DB_FIELD_INFO:
                case IfID.GET_DB_PROCEDURE_INFO:
                case IfID.GET_DB_PROCPARAM_INFO:

                case IfID.FWUPDATE_INFO:
                case IfID.FWUPDATE_PROHIBITION:
                case IfID.FWUPDATE_RELEASE:
                case IfID.READ_FAIL_LOG_READY:
                case IfID.CLEAR_FAIL_LOG:

                case IfID.RALLEVIK_INSTALL_READY:
                case IfID.RALLEVIK_UNINSTALL:
                case IfID.RALLEVIK_GETINFO:
                case IfID.RALLEVIK_REGISTLICENSE_READY:
                case IfID.RALLEVIK_DELETELICENSE:
                case IfID.RALLEVIK_TEMPREGIST:
				case IfID.RALLEVIK_GETTIME:
                case IfID.RALLEVIK_COMMUTEST_DEVICE:
                    // Start, Read, Write, Send系

                    accessor.UnitProcessControl.doRecconect = false;
                    // doRecconect is reset just before, so only this send can ask for a reconnect.
                    result = accessor.SendMessage();

                    // On failure, if the accessor asked for a reconnect, one reconnect and one
                    // resend follow; without that request the failure is returned and nothing is
                    // resent.
                    if (CM.ERR_NO.NORMAL_END != result)
                    {
                        if(accessor.UnitProcessControl.doRecconect )
                        {
                            accessor.UnitProcessControl.doRecconect = false;
                            result = ReConnectUnitProc(ref helper, ref accessor );
                        }

                        // The resend happens only after a successful reconnect.
                        if(CM.ERR_NO.NORMAL_END == result)
                            result = accessor.SendMessage();
                    }
                    break;

                case IfID.READ_TOOL_PROJ_FINISH:
                case IfID.WRITE_ALL_PROJ_FINISH:
                case IfID.READ_ERROR_LOG_FINISH:
                case IfID.READ_EVENT_LOG_FINISH:
                case IfID.READ_DISPINFO_FINISH:
                case IfID.WRITE_ONESHOT_PROJ_FINISH:
                case IfID.READ_ONESHOT_LOG_FINISH:
                case IfID.READ_FAIL_LOG_FINISH:
                case IfID.RALLEVIK_INSTALL_FINISH:
                case IfID.RALLEVIK_REGISTLICENSE_FINISH:
                    // Complete系

                    result = accessor.SendMessage();

                    // A failed finish while helper.DoDisconnect is set marks a disconnect after
                    // completion; the helper flag is cleared so this fires once.
                    if (1 == result && helper.DoDisconnect )
                    {
                        helper.DoDisconnect = false;
                        doDisconnect = true;
                    }
                    break;

                // DO reads put the file bytes into ReadFileParameter.Buffer for the caller to
                // collect.
                case IfID.READ_TOOL_PROJ_DO:
                case IfID.READ_ERROR_LOG_DO:
                case IfID.READ_EVENT_LOG_DO:
                case IfID.READ_DISPINFO_DO:
                case IfID.READ_ONESHOT_LOG_DO:
                case IfID.READ_FAIL_LOG_DO:
                    // ファイルリード系
                    result = accessor.ReadFile();
                    break;

                // DO writes send WriteFileParameter's buffer through accessor.WriteFile.
                case IfID.WRITE_ALL_PROJ_DO:
                case IfID.WRITE_ONESHOT_PROJ_DO:
                    // ファイルライト系
                    result = accessor.WriteFile();
                    break;
                // Option-driver install data goes through WriteOpdfile, not WriteFile.
                case IfID.RALLEVIK_INSTALL_DO:
                    //オプションドライバインストール
                    result = accessor.WriteOpdfile();
                    break;
                // License registration has its own accessor call.
                case IfID.RALLEVIK_REGISTLICENSE_DO:
                    //オプションドライバ仮登録
                    result = accessor.RegistLicense();
                    break;
                // Session types send nothing here; they are handled by the connect, disconnect,
                // lookup and confirm procedures, and result stays 1.
                case IfID.UNIT_ACCESS_START:
                case IfID.UNIT_ACCESS_FINISH:
                case IfID.UNIT_CONFIRM:
                case IfID.UNIT_LOOKUP:
                    break;
            }

            // Finishing a one-shot write or log read clears the flag whatever the result; any
            // other type clears it only when the result is 1.
            if (IfID.WRITE_ONESHOT_PROJ_FINISH == helper.AccessType ||
                IfID.READ_ONESHOT_LOG_FINISH == helper.AccessType)
            {
                isReadWriteFile = false;
                

            }
            else if (1 == result)
            {
                isReadWriteFile = false;
            }



            // CompleteSendMessage runs for every request that got an accessor, success or failure.
            manager.CompleteSendMessage(ref helper, ref accessor);

            // Interrupt Disconnect
            if (doDisconnect)
            {
                // The disconnect runs after completion, with the end message, under the connect
                // and disconnect lock.
                DisconnectUnitProc(ref helper);
            }

            return result;
        }
        #endregion

        #region SQLの関数化対応 元メソッド ： ユニットアクセスIF.cs (開発要望20150404)
        /// <summary>
        /// テーブル一覧の取得
        /// </summary>
        /// <param name="serverInfo">ユニットアクセス用のサーバ情報</param>
        /// <param name="results">結果返却用DataSet</param>
        /// <param name="errorInfo">エラー情報格納用データセット</param>
        /// <returns>実行結果</returns>
        public static ushort GetTableList(DataSet serverInfo, ref DataSet results, ref DataSet errorInfo)
        {
            // コネクションチェックはEquser内で行われているため、自身で行う必要はない

            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestServerAccess();
            // Database queries use the server access slot, not the unit access slot, and release
            // it with RequestServerAccessCompleted.
            if (1 == ret)
            {
                return 1;
            }

            // Server info comes from SRV; tables and errors are written into the caller's result
            // DataSet.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.GET_DB_TABLE_INFO,
                                                                     errorInfo)
                                                                 {
                                                                    TblGetDBInfoServer = serverInfo.Tables["SRV"],
                                                                    TblGetDBInfoDbTables = results.Tables["DB_TABLE_INFO"],
                                                                    TblGetDBInfoDbErrors = results.Tables["DB_ERROR_INFO"]

                                                                 };

            // result stays 1 when the version check refuses the request.
            ushort result = 1;

            //バージョンチェック：エラーかどうか不明
            byte fv = DataAccessManager.Instance.MESIFUnitAccessManager.CurrentHelper.Unit.FuncVersion;
            // Needs function version 100 or higher; the server slot is released on both branches
            // before returning.
            if (fv >= 100)
            {
                result = ExecRequestProc(ref helper);
            }
            else
            {
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_GET_DB_TABLE_UNSUPPORTED_UNIT_VERSION);
            }

            //サーバに対するアクセス終了後に復帰用のフラグをクリアする
            DataAccessManager.Instance.RequestServerAccessCompleted();

            return result;
        }

        /// <summary>
        /// フィールド一覧の取得
        /// </summary>
        /// <param name="serverInfo">ユニットアクセス用のサーバ情報</param>
        /// <param name="results">結果返却用DataSet</param>
        /// <param name="errorInfo">エラー情報格納用データセット</param>
        /// <returns>実行結果</returns>
        public static ushort GetFieldList(DataSet serverInfo, string tableName, ref DataSet results, ref DataSet errorInfo)
        {
            // コネクションチェックはEquser内で行われているため、自身で行う必要はない

            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestServerAccess();
            if (1 == ret)
            {
                return 1;
            }

            // The table name travels on the helper as DbTableName.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.GET_DB_FIELD_INFO,
                                                                     errorInfo)
                                                                 {
                                                                     DbTableName  = tableName,
                                                                     TblGetDBInfoServer = serverInfo.Tables["SRV"],
                                                                     TblGetDBInfoDbFields = results.Tables["DB_FIELD_INFO"],
                                                                     TblGetDBInfoDbErrors = results.Tables["DB_ERROR_INFO"]
                                                                 };

            ushort result = 1;

            //バージョンチェック：エラーかどうか不明
            byte fv = DataAccessManager.Instance.MESIFUnitAccessManager.CurrentHelper.Unit.FuncVersion;
            // Same 100 threshold, and the server slot is released on both branches.
            if (fv >= 100)
            {
                result = ExecRequestProc(ref helper);
            }
            else
            {
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_GET_DB_FIELD_UNSUPPORTED_UNIT_VERSION);
            }
            //サーバに対するアクセス終了後に復帰用のフラグをクリアする
            DataAccessManager.Instance.RequestServerAccessCompleted();

            return result;
        }

        /// <summary>
        /// プロシージャ一覧の取得
        /// </summary>
        /// <param name="serverInfo">ユニットアクセス用のサーバ情報</param>
        /// <param name="results">結果返却用DataSet</param>
        /// <param name="errorInfo">エラー情報格納用データセット</param>
        /// <returns>実行結果</returns>
        public static ushort GetProcList(DataSet serverInfo, ref DataSet results, ref DataSet errorInfo)
        {
            // コネクションチェックはEquser内で行われているため、自身で行う必要はない

            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestServerAccess();
            if (1 == ret)
            {
                return 1;
            }

            // Procedures go into DB_PROC_INFO, errors into DB_ERROR_INFO.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.GET_DB_PROCEDURE_INFO,
                                                                     errorInfo)
                                                                 {
                                                                     TblGetDBInfoServer = serverInfo.Tables["SRV"],
                                                                     TblGetDBInfoDbProcedures = results.Tables["DB_PROC_INFO"],
                                                                     TblGetDBInfoDbErrors = results.Tables["DB_ERROR_INFO"]
                                                                 };

            ushort result = 1;

            //バージョンチェック：エラーかどうか不明
            byte fv = DataAccessManager.Instance.MESIFUnitAccessManager.CurrentHelper.Unit.FuncVersion;
            // Same threshold and slot release as the other database queries.
            if (fv >= 100)
            {
                result = ExecRequestProc(ref helper);
            }
            else
            {
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_GET_DB_PROCEDURE_UNSUPPORTED_UNIT_VERSION);
            }
            //サーバに対するアクセス終了後に復帰用のフラグをクリアする
            DataAccessManager.Instance.RequestServerAccessCompleted();

            return result;
        }

        /// <summary>
        /// プロシージャパラメータの取得
        /// </summary>
        /// <param name="serverInfo">ユニットアクセス用のサーバ情報</param>
        /// <param name="results">結果返却用DataSet</param>
        /// <param name="errorInfo">エラー情報格納用データセット</param>
        /// <returns>実行結果</returns>
        public static ushort GetProcParamList(DataSet serverInfo, string procedureName, ref DataSet results, ref DataSet errorInfo)
        {
            // コネクションチェックはEquser内で行われているため、自身で行う必要はない

            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestServerAccess();
            if (1 == ret)
            {
                return 1;
            }

            // The procedure name travels on the helper as DbProcedureName.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.GET_DB_PROCPARAM_INFO,
                                                                     errorInfo)
                                                                  {
                                                                      DbProcedureName = procedureName,
                                                                      TblGetDBInfoServer = serverInfo.Tables["SRV"],
                                                                      TblGetDBInfoDbProcParams = results.Tables["DB_PARAM_INFO"],
                                                                      TblGetDBInfoDbErrors = results.Tables["DB_ERROR_INFO"]
                                                                  };

            ushort result = 1;

            //バージョンチェック：エラーかどうか不明
            byte fv = DataAccessManager.Instance.MESIFUnitAccessManager.CurrentHelper.Unit.FuncVersion;
            // Same threshold and slot release.
            if (fv >= 100)
            {
                result = ExecRequestProc(ref helper);
            }
            else
            {
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_GET_DB_PROCPARAM_UNSUPPORTED_UNIT_VERSION);
            }
            //サーバに対するアクセス終了後に復帰用のフラグをクリアする
            DataAccessManager.Instance.RequestServerAccessCompleted();

            return result;
        }


        #endregion

        /// <summary>
        /// ユニットの順序設定処理
        /// </summary>
        /// <param name="FwData">ユニットの順序設定データ</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort GetFWUpdateSetting(ref DataSet FwData, ref DataSet errorInfo)
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before the firmware-update settings are read.
            if (1 == ret)
            {
                return 1;
            }

            // The unit's settings are written into the caller's FWU_INFO table.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.FWUPDATE_INFO,
                                                                     errorInfo)
            {
                TblFwupdateInfo = FwData.Tables["FWU_INFO"]
            };

            ushort result = 1;

            byte fv = DataAccessManager.Instance.MESIFUnitAccessManager.CurrentHelper.Unit.FuncVersion;
            // This check is strictly greater than 100: 100 is rejected and 101 accepted.
            if (fv > 100)
            {
                result = ExecRequestProc(ref helper);
            }
            else
            {
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_FIRMWAREUPDATE_UNSUPPORTED_UNIT_VERSION);
            }

            return result;
        }


        /// <summary>
        /// ユニット順序設定操作処理
        /// </summary>
        /// <param name="FwData">ユニットの順序設定操作データ</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort ChangeFWUpdateSetting(ref DataSet FwData, ref DataSet errorInfo)
        {
            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before the operation is chosen.
            if (1 == ret)
            {
                return 1;
            }

            IfID accessType = IfID.FWUPDATE_PROHIBITION;

            // FWU_OPERATION must exist and hold at least one row, because only the first row's
            // KIND is read.
            DataTable operateData = FwData.Tables["FWU_OPERATION"];

            // Field<ushort> needs the column stored as ushort and throws InvalidCastException
            // otherwise; KIND 2 selects release, any other value prohibition.
            if (2 == operateData.Rows[0].Field<ushort>("KIND"))
            {
                accessType = IfID.FWUPDATE_RELEASE;
            }

            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(accessType,
                                                                     errorInfo)
            {
                TblFwupdateOperation = operateData
            };

            ushort result = 1;

            byte fv = DataAccessManager.Instance.MESIFUnitAccessManager.CurrentHelper.Unit.FuncVersion;
            // Same strict greater-than-100 rule as the read.
            if (fv > 100)
            {
                result = ExecRequestProc(ref helper);
            }
            else
            {
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_FIRMWAREUPDATE_UNSUPPORTED_UNIT_VERSION);
            }

            return result;
        }

        /// <summary>
        /// オプションドライバインストール処理を実施する。
        /// </summary>
        /// <param name="rallevikId">オプションドライバID</param>
        /// <param name="rallevikDirPath">オプションドライバ格納品ディレクトリパス</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort RallevikInstall(ushort rallevikId, string rallevikDirPath , ref DataSet errorInfo)
        {
            // result holds each step's code in turn.
            ushort result = 1;

            //Busy時はBusy
            result = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Each step below makes its own busy check as well.
            if (1 == result)
            {
                return 1;
            }

            //①インストール準備
            result = PrepareInstallOptionDriver(rallevikId, rallevikDirPath, ref errorInfo);
            // The version check lives only in the prepare step; failing it ends the sequence
            // before install.
            if (1 == result)
            {
                return 1;
            }

            //②同時起動ドライバインストール
            result = InstallOptionDriver(rallevikId, rallevikDirPath, ref errorInfo);
            // The finish step runs only after prepare and install succeed; its result is not
            // checked and NORMAL_END is returned.
            if (1 == result)
            {
                return 1;
            }

            //③インストール完了
            CompleteInstallOptionDriver(rallevikId, ref errorInfo);

            //ユニットに対してオプションドライバインストール終了を伝え、一時ファイルを削除する。
            return CM.ERR_NO.NORMAL_END;
        }

        /// <summary>
        /// オプションドライバのインストール準備を行う。
        /// </summary>
        /// <param name="rallevikId">オプションドライバID</param>
        /// <param name="rallevikDirPath">オプションドライバ格納品ディレクトリパス</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        private static ushort PrepareInstallOptionDriver(ushort rallevikId, string rallevikDirPath , ref DataSet errorInfo)
        {
            // Busy check made again inside the step.
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            if (1 == ret)
            {
                return 1;
            }

            // ID and directory path travel in an OptionDirverInfo on the helper.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.RALLEVIK_INSTALL_READY, errorInfo)
                                                                 {RallevikInfo = new OptionDirverInfo() { RallevikID = rallevikId, driverPath = rallevikDirPath }};

            byte fv = DataAccessManager.Instance.MESIFUnitAccessManager.CurrentHelper.Unit.FuncVersion;
            // Option-driver requests need function version RALLEVIK_REQUEST_VERSION (100) or higher;
            // the install step and the finish step do not check it again.
            if (fv < RALLEVIK_REQUEST_VERSION )
            {
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_OPTIONDRIVER_UNSUPPORTED_UNIT_VERSION);
                return 1;
            }

            // After the request, SetRallevikCommonResult adds a row recording whether info
            // retrieval failed, whatever the result.
            ushort result = ExecRequestProc(ref helper);

            //オプションドライバ個別処理の実行結果以外を出力情報に出力
            SetRallevikCommonResult(helper , ref errorInfo);

            return result;
        }

        /// <summary>
        /// プロジェクト同梱ドライバと搭載ドライバを比較対象とする
        /// オプションドライバインストール処理を実施する。
        /// </summary>
        /// <param name="rallevikId">オプションドライバID</param>
        /// <param name="rallevikDirPath">オプションドライバ格納品ディレクトリパス</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        private static ushort InstallOptionDriver(ushort rallevikId, string rallevikDirPath, ref DataSet errorInfo)
        {
            // Busy check made again before the install data is sent.
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            if (1 == ret)
            {
                return 1;
            }

            // RALLEVIK_INSTALL_DO takes ExecRequestProc's WriteOpdfile branch.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.RALLEVIK_INSTALL_DO, errorInfo)
                                                                 {RallevikInfo = new OptionDirverInfo() { RallevikID = rallevikId, driverPath = rallevikDirPath }};

            

            ushort result = ExecRequestProc(ref helper);

            //オプションドライバ個別処理の実行結果以外を出力情報に出力
            SetRallevikCommonResult(helper , ref errorInfo);
            return result;
        }

        /// <summary>
        /// オプションドライバのインストール実行を行う。
        /// </summary>
        /// <param name="rallevikId">オプションドライバID</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        private static ushort CompleteInstallOptionDriver(ushort rallevikId ,ref DataSet errorInfo)
        {
            // Busy check made again before finishing.
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            if (1 == ret)
            {
                return 1;
            }

            // FINISH takes the completion branch, so a failure with helper.DoDisconnect set also
            // disconnects.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.RALLEVIK_INSTALL_FINISH, errorInfo)
                                                                 {RallevikInfo = new OptionDirverInfo() { RallevikID = rallevikId}};

            ret = ExecRequestProc(ref helper);

            //オプションドライバ個別処理の実行結果以外を出力情報に出力
            SetRallevikCommonResult(helper, ref errorInfo);

            //ユニットに対してオプションドライバインストール終了を伝え、一時ファイルを削除する。
            return ret;
        }

        /// <summary>
        /// 指定したオプションドライバをアンインストールする。
        /// </summary>
        /// <param name="rallevikId">オプションドライバID</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort UninstallOptionDriver(ushort rallevikId, ref DataSet errorInfo)
        {
            // Busy check before uninstalling.
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            if (1 == ret)
            {
                return 1;
            }

            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.RALLEVIK_UNINSTALL, errorInfo)
                                                                 {RallevikInfo = new OptionDirverInfo() { RallevikID = rallevikId}};

            byte fv = DataAccessManager.Instance.MESIFUnitAccessManager.CurrentHelper.Unit.FuncVersion;
            // E.g. function version 99 records the unsupported-version error and returns 1 before
            // any request, so no common-result row is written.
            if (fv < RALLEVIK_REQUEST_VERSION)
            {
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_OPTIONDRIVER_UNSUPPORTED_UNIT_VERSION);
                return 1;
            }

            // The uninstall is a plain message request.
            ushort result = ExecRequestProc(ref helper);

            //オプションドライバ個別処理の実行結果以外を出力情報に出力
            SetRallevikCommonResult(helper , ref errorInfo);

            return result;
        }

        /// <summary>
        /// オプションドライバ情報を取得する。
        /// </summary>
        /// <param name="langCode">言語コード</param>
        /// <param name="rallevikInfo">オプションドライバ情報(結果出力用)</param>
        /// <param name="rallevikNumOverLimit">オプションドライバ適正数超過</param>
        /// <param name="errorInfo">エラー情報(結果出力用)</param>
        /// <returns>実行結果</returns>
        public static ushort GetOptionDriverInfo(string langCode, ref DataSet rallevikInfo, out byte rallevikNumOverLimit , ref DataSet errorInfo)
        {
            //初期化
            rallevikNumOverLimit = 0;

            // Busy check before driver info is read.
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            if (1 == ret)
            {
                return 1;
            }

            // Driver info goes into the caller's RALLEVIK_INFO table; LangCode is set on the new
            // OptionDirverInfo just after.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.RALLEVIK_GETINFO, errorInfo)
                                                                 {TblRallevikInfo = rallevikInfo.Tables["RALLEVIK_INFO"],
                                                                  RallevikInfo = new OptionDirverInfo()};
            //言語コード指定
            helper.RallevikInfo.LangCode = langCode;

            byte fv = DataAccessManager.Instance.MESIFUnitAccessManager.CurrentHelper.Unit.FuncVersion;
            // Below 100 the call returns 1 with rallevikNumOverLimit still 0.
            if (fv < RALLEVIK_REQUEST_VERSION)
            {
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_OPTIONDRIVER_UNSUPPORTED_UNIT_VERSION);
                return 1;
            }

            // The request fills TblRallevikInfo and RallevikInfo.
            ret = ExecRequestProc(ref helper);

            // NumOverLimit is copied even when the request failed, as long as RallevikInfo is set.
            if (helper.RallevikInfo != null)
            {
                rallevikNumOverLimit = helper.RallevikInfo.NumOverLimit;
            }

            //オプションドライバ個別処理の実行結果以外を出力情報に出力
            SetRallevikCommonResult(helper , ref errorInfo);

            return ret;
        }

        /// <summary>
        /// ライセンスファイルを登録する。
        /// </summary>
        /// <param name="rallevikId">オプションドライバID</param>
        /// <param name="licenseFilePath">ライセンスファイルパス</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort RallevikRegistLicense(ushort rallevikId, string licenseFilePath , ref DataSet errorInfo)
        {
            ushort result = 1;

            //Busy時はBusy
            result = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before the three license steps.
            if (1 == result)
            {
                return 1;
            }

            //①ライセンスファイル登録準備
            result = PrepareRegistLicenseFile(rallevikId, licenseFilePath, ref errorInfo);
            // The version check lives only in the prepare step.
            if (1 == result)
            {
                return 1;
            }

            // ②ライセンスファイルを登録する。
            result = RegistLicenseFile(rallevikId, licenseFilePath, ref errorInfo);
            // The finish step runs only after both earlier steps succeed; its result is not
            // checked.
            if (1 == result)
            {
                return 1;
            }

            // ③ライセンスファイルを登録完了
            CompleteRegistLicenseFile(rallevikId , ref errorInfo);

            return CM.ERR_NO.NORMAL_END;
        }

        /// <summary>
        /// ライセンスファイルを登録する準備を行う。
        /// </summary>
        /// <param name="rallevikId">オプションドライバID</param>
        /// <param name="licenseFilePath">ライセンスファイルディレクトリパス</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        private static ushort PrepareRegistLicenseFile(ushort rallevikId, string licenseFilePath , ref DataSet errorInfo)
        {
            // Busy check made again inside the step.
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            if (1 == ret)
            {
                return 1;
            }

            // ID and license path travel in an OptionDirverInfo.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.RALLEVIK_REGISTLICENSE_READY, errorInfo)
                                                                 {RallevikInfo = new OptionDirverInfo() {RallevikID = rallevikId, licensePath = licenseFilePath}};

            

            byte fv = DataAccessManager.Instance.MESIFUnitAccessManager.CurrentHelper.Unit.FuncVersion;
            // Function version below 100 ends the sequence with 1.
            if (fv < RALLEVIK_REQUEST_VERSION)
            {
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_OPTIONDRIVER_UNSUPPORTED_UNIT_VERSION);
                return 1;
            }

            ushort result = ExecRequestProc(ref helper);

            //オプションドライバ個別処理の実行結果以外を出力情報に出力
            SetRallevikCommonResult(helper , ref errorInfo);

            return result;
        }

        /// <summary>
        /// ライセンスファイルを登録する。
        /// </summary>
        /// <param name="rallevikId">オプションドライバID</param>
        /// <param name="licenseFilePath">ライセンスファイルディレクトリパス</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        private static ushort RegistLicenseFile(ushort rallevikId, string licenseFilePath, ref DataSet errorInfo)
        {
            // Busy check made again before the license is sent.
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            if (1 == ret)
            {
                return 1;
            }

            // RALLEVIK_REGISTLICENSE_DO takes ExecRequestProc's RegistLicense branch.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.RALLEVIK_REGISTLICENSE_DO, errorInfo)
                                                                 {RallevikInfo = new OptionDirverInfo() { RallevikID = rallevikId, licensePath = licenseFilePath }};

           

            ushort result = ExecRequestProc(ref helper);

            //オプションドライバ個別処理の実行結果以外を出力情報に出力
            SetRallevikCommonResult(helper , ref errorInfo);

            return result;
        }

        /// <summary>
        /// ライセンスファイル登録を完了する。
        /// </summary>
        /// <param name="rallevikId">オプションドライバID</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        private static ushort CompleteRegistLicenseFile(ushort rallevikId , ref DataSet errorInfo)
        {
            // Busy check made again before finishing.
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            if (1 == ret)
            {
                return 1;
            }

            // FINISH takes the completion branch of ExecRequestProc.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.RALLEVIK_REGISTLICENSE_FINISH, errorInfo)
                                                                 {RallevikInfo = new OptionDirverInfo() { RallevikID = rallevikId }};

            ret = ExecRequestProc(ref helper);

            //オプションドライバ個別処理の実行結果以外を出力情報に出力
            SetRallevikCommonResult(helper ,ref errorInfo);

            return ret;
        }

        /// <summary>
        /// ライセンスファイルを削除する
        /// </summary>
        /// <param name="rallevikId">ユニットID</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort DeleteLicenseFile(ushort rallevikId, ref DataSet errorInfo)
        {
            // Busy check before deletion.
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            if (1 == ret)
            {
                return 1;
            }

            // Only the driver ID is sent.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.RALLEVIK_DELETELICENSE, errorInfo)
                                                                 {RallevikInfo = new OptionDirverInfo() { RallevikID = rallevikId }};

            byte fv = DataAccessManager.Instance.MESIFUnitAccessManager.CurrentHelper.Unit.FuncVersion;
            // Function version below 100 is refused before sending.
            if (fv < RALLEVIK_REQUEST_VERSION)
            {
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_OPTIONDRIVER_UNSUPPORTED_UNIT_VERSION);
                return 1;
            }

            ushort result = ExecRequestProc(ref helper);

            //オプションドライバ個別処理の実行結果以外を出力情報に出力
            SetRallevikCommonResult(helper , ref errorInfo);

            return result;
        }

        /// <summary>
        /// ライセンス仮登録を実施する
        /// </summary>
        /// <param name="rallevikId">オプションドライバID</param>
        /// <param name="resultInfo">result</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort RequestTemporaryLicense(ushort rallevikId, ref DataSet resultInfo ,ref DataSet errorInfo)
        {
            // Busy check before temporary registration.
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            if (1 == ret)
            {
                return 1;
            }

            // The registration result goes into the caller's RALLEVIK_TMPREG_RESULT table.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.RALLEVIK_TEMPREGIST, errorInfo)
                                                                  {
                                                                      RallevikInfo = new OptionDirverInfo() { RallevikID = rallevikId },
                                                                      TblRallevikTempRegistResult = resultInfo.Tables["RALLEVIK_TMPREG_RESULT"]
                                                                  };

            // Same option-driver version rule, checked before sending.
            byte fv = DataAccessManager.Instance.MESIFUnitAccessManager.CurrentHelper.Unit.FuncVersion;
            if (fv < RALLEVIK_REQUEST_VERSION)
            {
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_OPTIONDRIVER_UNSUPPORTED_UNIT_VERSION);
                return 1;
            }

            ushort result = ExecRequestProc(ref helper);

            //オプションドライバ個別処理の実行結果以外を出力情報に出力
            SetRallevikCommonResult(helper , ref errorInfo);

            return result;
        }

		/// <summary>
        /// ユニット時刻取得
        /// </summary>
        /// <param name="unitTimeNow">ユニット時刻</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public static ushort GetUnitTimeNow(out DateTime unitTimeNow, ref DataSet errorInfo)
        {
            // The local clock is the starting value, so a busy or version failure hands back local
            // time rather than the unit's.
            unitTimeNow = DateTime.Now;

            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            if (1 == ret)
            {
                return 1;
            }

            // An empty OptionDirverInfo receives unitTime from the reply.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.RALLEVIK_GETTIME, errorInfo)
                                                                        { RallevikInfo = new OptionDirverInfo() };
            ushort result = CM.ERR_NO.NORMAL_END;

            byte fv = DataAccessManager.Instance.MESIFUnitAccessManager.CurrentHelper.Unit.FuncVersion;
            // Function version below 100 returns 1 with local time.
            if (fv < RALLEVIK_REQUEST_VERSION)
            {
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_OPTIONDRIVER_UNSUPPORTED_UNIT_VERSION);
                return 1;
            }

            result = ExecRequestProc(ref helper);

            // Result 2 is folded into 1 before the unit time is read. Any other non-zero result
            // still copies helper.RallevikInfo.unitTime.
            if (result == 2)
            {
                return 1;
            }
            unitTimeNow = helper.RallevikInfo.unitTime;
            return result;

        }

        /// <summary>
        /// 機器・サーバーのコミュニケーションテスト（OPD版）
        /// </summary>
        /// <param name="devID">uint 装置ID</param>
        /// <param name="rallevikSettingInfo">uint OPD設定情報(OPDに渡すための情報)</param>
        /// <param name="resultInfo">Unit 結果返却用</param>
        /// <returns>実行結果</returns>
        public static ushort ExecuteCommTestRallevik(ushort devID, byte[] rallevikSettingInfo, ref DataSet resultInfo)
        {
            // returncode receives the option-driver ID from GetRallevikID's out parameter and is
            // used as an ID, not as a status.
            ushort returncode = 0;

            //Busy時はBusy
            ushort ret = DataAccessManager.Instance.RequestMESIFUnitAccess();
            // Busy check before the ID lookup.
            if (1 == ret)
            {
                return 1;
            }

            // デバイスからOPDIDを取得
            AMAccessoryIF.GetRallevikID(devID, out returncode, default(AddinLayer.Common.TAUse));

            // resultInfo is both the error DataSet and the holder of COMMUTESTRES results.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.RALLEVIK_COMMUTEST_DEVICE,
                                                                              resultInfo)
                                                                      {
                                                                          RallevikInfo = new OptionDirverInfo()
                                                                          {
                                                                              DevID = devID,
                                                                              RallevikID = returncode,
                                                                              SettingInfo = rallevikSettingInfo
                                                                          },
                                                                          TblCommuTestRes = resultInfo.Tables["COMMUTESTRES"]
                                                                      };
            ushort result = CM.ERR_NO.NORMAL_END;

            //for CI : バージョンチェックを追加
            //サーバーコネクションテストをサポートしていなければ、エラーとする。
            byte fv = DataAccessManager.Instance.MESIFUnitAccessManager.CurrentHelper.Unit.FuncVersion;
            // RALLEVIK connection tests use the option-driver version threshold (100), not
            // COMMUTEST_REQUEST_VERSION.
            if (fv < RALLEVIK_REQUEST_VERSION)
            {
                DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_COMMUTEST_UNSUPPORTED_UNIT_VERSION);
                return 1;
            }

            result = ExecRequestProc(ref helper);

            // Result 2 is reported as 1.
            if (result == 2)
            {
                return 1;
            }
            return result;
        }

        /// <summary>
        /// OPDの結果を判定し格納する
        /// </summary>
        /// <param name="helper">ユニットアクセス用のヘルパ</param>
        /// <returns>実行結果</returns>
        private static ushort CheckOptionDriverMismatch(ref MESIFUnitAccessHelper helper)
        {
            // Stays 0 only if the result table has no rows.
            ushort result = 0;

            // The table the READY write request filled, reached through the helper.
            DataTable tblResult = helper.TblRallevikWriteFileResInfo;

            // RALLEVIK_IDと利用不可要因で並び替えを行う、RALLEVIK_IDごとに判定する
            // RALLEVIK_IDがなければ本体以外のバグのため、そのままにしておいても問題はない
            EnumerableRowCollection<DataRow> sqlResult = from rallevik in tblResult.AsEnumerable()
                                                         orderby rallevik["NOT_USE_CAUSE"], rallevik["RALLEVIK_ID"]
                                                         select rallevik;

            // Rows come sorted by cause and then ID, so all cause 0 errors come before cause 1,
            // e.g. (ID 5, cause 1) and (ID 2, cause 0) put ID 2's error first.
            foreach (DataRow item in sqlResult)
            {
                // Unboxing with (ushort) needs values stored as ushort exactly, otherwise
                // InvalidCastException is thrown.
                ushort id = (ushort) item["RALLEVIK_ID"];
                ushort notUseCause = (ushort) item["NOT_USE_CAUSE"];
                switch (notUseCause)
                {
                    case 0:
                        // OPD不一致(搭載あり、同梱なし)
                        DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_STATUS_RALLEVIK_MISMATCH_NOTINST,
                                                        12289,
                                                        id, string.Empty, string.Empty);
                        break;
                    case 1:
                        // OPD不一致(搭載なし、同梱あり)
                        DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.UNIT_STATUS_RALLEVIK_MISMATCH_ROVER,
                                                        12289,
                                                        id, string.Empty, string.Empty);
                        break;
                }
                // Every row sets result to 1, even one whose cause is neither 0 nor 1 and adds no
                // error.
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// オプションドライバ系の結果を出力情報に出力する
        /// </summary>
        /// <param name="helper">ユニットアクセス用のヘルパ</param>
        /// <param name="errorInfo">エラー情報</param>
        private static void SetRallevikCommonResult(MESIFUnitAccessHelper helper , ref DataSet errorInfo)
        {
            // The result table is optional; if errorInfo has no RALLEVIK_COMMON_RESULT table,
            // nothing is written.
            DataTable rallevikCommonResult = errorInfo.Tables["RALLEVIK_COMMON_RESULT"];
            if (rallevikCommonResult != null)
            {
                // One row is added per call, so each option-driver step adds its own row.
                DataRow newDr = rallevikCommonResult.NewRow();
                rallevikCommonResult.Rows.Add(newDr);
                // helper.RallevikInfo must be set here; every caller of this method creates one on its
                // helper.
                if (helper.RallevikInfo.IsGetInfoNG)
                {
                    // GETINFO_FG mirrors IsGetInfoNG as NG or OK.
                    newDr["GETINFO_FG"] = RallevikGetInfoFlag.NG;
                }
                else
                {
                    newDr["GETINFO_FG"] = RallevikGetInfoFlag.OK;
                }
            }
        }

        #region サポートクラス
        //同時多重デッドロックの解決のために全てのアクセスを平坦化する
        static object thislock = new object();

        //読込書込終了した場合、ブロックされた読書込書処理が再度読み書けたり、
        //abortした処理が中抜け文テメインプロセスで動いたりすることへの対応
        //(＝ファイルアクセスが実質上行われていないにも係らず暫定バージョンであるとみなされてしまう)
        internal static bool isReadWriteFile = false;

        //コネクションテスト要求可能なファンクションバージョン
        public static byte COMMUTEST_REQUEST_VERSION = 6;

        //診断区分IDとアクセス種別の対応
        private static Dictionary<ushort, IfID> GetDiagnosis2IfID = new Dictionary<ushort, IfID>()
        {
            { 1, IfID.GET_UNIT_DIAGNOSIS },
            { 2, IfID.GET_SERVER_DIAGNOSIS },
            { 3, IfID.GET_DEVICE_DIAGNOSIS },
            { 4, IfID.GET_DBBUF_DIAGNOSIS },
            { 5, IfID.GET_SDCARD_DIAGNOSIS }
        };

        //履歴IDと取得アクセス種別の対応
        private static Dictionary<ushort, IfID> GetHistory2IfID = new Dictionary<ushort, IfID>()
        {
            { 1, IfID.READ_ERROR_LOG_READY },
            { 2, IfID.READ_EVENT_LOG_READY },
            { 3, IfID.READ_FAIL_LOG_READY }
        };

        //履歴IDとクリアアクセス種別の対応
        private static Dictionary<ushort, IfID> ClearHistory2IfID = new Dictionary<ushort, IfID>()
        {
            { 1, IfID.CLEAR_ERROR_LOG },
            { 2, IfID.CLEAR_EVENT_LOG },
            { 3, IfID.CLEAR_FAIL_LOG }
        };

        //DBバッファ操作IDとアクセス種別の対応
        private static Dictionary<ushort, IfID> DBBufOperation2IfID = new Dictionary<ushort, IfID>()
        {
            { 1, IfID.DBBUF_OPERATION_RESEND },
            { 2, IfID.DBBUF_OPERATION_STOP },
            { 3, IfID.DBBUF_OPERATION_CLEAR }
        };

        //パフォーマンス区分IDとアクセス種別の対応
        private static Dictionary<ushort, IfID> GetPerformance2IfID = new Dictionary<ushort, IfID>()
        {
            { 2, IfID.GET_SERVER_PERFORMANCE },
            { 1, IfID.GET_DEVICE_PERFORMANCE },
            { 3, IfID.GET_TRIG_PERFORMANCE }
        };

        //ピーク値クリア区分IDとアクセス種別の対応
        private static Dictionary<ushort, IfID> PeakClear2IfID = new Dictionary<ushort, IfID>()
        {
            { 4, IfID.CLEAR_PEAK_TRGBUF },
            { 1, IfID.CLEAR_PEAK_DBBUF },
            { 2, IfID.CLEAR_PEAK_SERVER },
            { 3, IfID.CLEAR_PEAK_DEVICE }
        };

        //下位区分IDと種別の対応
        private static Dictionary<ushort, byte> SubCategory2Type = new Dictionary<ushort, byte>()
        {
            { 1, 1 },
            { 2, 2 },
            { 3, 1 },
            { 4, 2 }
        };

        //下位区分IDとサブ種別の対応
        private static Dictionary<ushort, byte> SubCategory2SubType = new Dictionary<ushort, byte>()
        {
            { 1, 1 },
            { 2, 1 },
            { 3, 2 },
            { 4, 2 }
        };

        //オプションドライバ要求可能なファンクションバージョン
        private static byte RALLEVIK_REQUEST_VERSION = 100;
        #endregion
    }
}
