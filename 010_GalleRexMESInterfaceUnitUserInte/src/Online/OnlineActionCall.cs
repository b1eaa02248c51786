/*
 * Runs online operations on the unit: write, read, verify, update, restart, stop, one-shot, and
 * device or server communication tests. Each operation has a public entry method that loops over a
 * connection-settings dialog, usually a confirmation dialog, and a private Do… step. Each Do… step
 * gives a worker delegate to an async runner from OnlineCommon or DiagnoseProcess, and turns the
 * worker's success flag and result DataSet into messages for the user. Through a ref flag, the Do…
 * step tells the loop whether to show the connection dialog again, and most loops also require the
 * inherited CommonConnectionReconnected flag before they retry. A successful write goes straight
 * into an unforced update, and the isWrite field makes that update's confirmation dialogs use the
 * write wording.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online
{
    /// <summary>
    /// Uses ConnectionID, CommonConnectionReconnected and SetCommonConnectionReconnected without
    /// declaring them here, and passes itself as the page of the verify step's AsyncProcessControl.
    /// </summary>
    public class OnlineActionCall : GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnosePage
    {
        /// <summary>
        /// Parent for every confirmation, information and error dialog, and the owner argument of
        /// every async runner call; it is set only by the constructor.
        /// </summary>
        private ContainerControl m_owner;
        /// <summary>
        /// Set to true only in DoWriteUnit, just before the update that follows a successful write,
        /// and cleared at the end of every PostUpdateUnit call; while it is true, the Same, Normal
        /// and Network confirmations show the write message instead of the direct or hub one.
        /// </summary>
        private bool isWrite = false;   // 書込中か否か

        /// <summary>
        /// Indexed directly by the DEVTYPE value of a device test result when that value is outside
        /// the add-in range; index 0 is an empty string and indices 1 to 5 hold resource names, so
        /// DEVTYPE 2 gives the QCPU name.
        /// </summary>
        string[] deivceTypeStr = { string.Empty
                                 , GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_DeviceType_RCPU
                                 , GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_DeviceType_QCPU
                                 , GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_DeviceType_LCPU
                                 , GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_DeviceType_FX5CPU
                                 , GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_DeviceType_FXCPU
                                 };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner">オーナーフォーム</param>
        public OnlineActionCall(ContainerControl owner)
        {
            // Stored without a check; every dialog and async run in this class depends on this
            // owner.
            m_owner = owner;
        }

        /// <summary>
        /// ユニット書込みフォームを表示
        /// </summary>
        /// <returns>結果 true:正常 false:異常</returns>
        public bool WriteUnit()
        {
            // 結果
            bool result = false;

            // Tells the connection dialog whether this is a repeat pass: false the first time, and
            // true after an attempt that failed and is allowed to retry.
            bool doProcess = false;
            // Passed by ref into DoWriteUnit as its retry flag; a successful write clears it, and
            // a failed write leaves it true.
            bool showConnectForm = true;
            while (showConnectForm)
            {
                // 接続設定
                result = OnlineCommon.ShowConnectionSetting(m_owner, doProcess);
                if (!result)
                {
                    // 接続設定がキャンセルされた場合
                    break;
                }

                // IPアドレスを取得
                string hubIPAddress = OnlineCommon.GetIPAddress();

                // 確認ダイアログ
                string message = Properties.Messages.OnlineActionCall_ConfirmWrite_Direct;
                // An empty address selects the direct-connection wording; any other value is
                // formatted into the hub wording as its argument.
                if (string.Empty != hubIPAddress)
                {
                    message = string.Format(Properties.Messages.OnlineActionCall_ConfirmWrite_Hub, hubIPAddress);
                }
                // Cancel is the default button, so pressing Enter aborts the write instead of
                // starting it.
                DialogResult res = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowConfirm(m_owner
                    , message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

                // Cancelの場合
                if (DialogResult.Cancel == res)
                {
                    result = false;
                    break;
                }

                // 書き込み処理
                result = DoWriteUnit(ref showConnectForm);
                // Another pass runs only when the write failed (showConnectForm still true) and
                // the reconnect flag is set; in every other case the last result is returned.
                if (!showConnectForm || !CommonConnectionReconnected)
                {
                    break;
                }
                doProcess = true;

            }

            return result;
        }

        /// <summary>
        /// ユニット書込みを実行
        /// </summary>
        /// <returns>結果 true:正常 false:異常</returns>
        private bool DoWriteUnit(ref bool doProcess)
        {
            // Every operation except verify and the communication tests uses the fixed connection
            // ID 1 here; the workers read the connection ID from args[0] as a ushort.
            ushort connoectionID = 1;
            object optionValues = null;
            DataSet ds = new DataSet();

            // Runs DoWorkWriteUnit through the OnlineCommon runner with the write progress
            // caption; no option value is given, and the returned success alone decides the rest
            // of this method.
            bool result = OnlineCommon.AsyncProecess(m_owner, DoWorkWriteUnit, SetCommonConnectionReconnected
                , Properties.Messages.OnlineActionCall_Write_Executing, ref optionValues, ref ds, null, connoectionID, null, 0);

            //失敗した場合処理は履行しない フラグクリア
            if (result)
            {
                // Set before the chained update so that its confirmation dialogs show the write
                // wording; PostUpdateUnit clears it again on every path.
                isWrite = true;
                // A successful write is followed at once by an unforced update (status 0);
                // whatever retry flag the update sets is overwritten on the next line, and the
                // update's own result is not returned.
                DoUpdateUnit(ref doProcess, 0);
                // Makes the caller's loop stop after any successful write, even if the chained
                // update asked for the connection dialog again.
                doProcess = false;
            }
            return result;
        }

        /// <summary>
        /// BV本体書込みを実行（ワーカー） 
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">bv書き込みのイベント引数</param>
        private void DoWorkWriteUnit(object sender, DoWorkEventArgs e)
        {
            // 引数を取得
            object[] args = (object[])e.Argument;

            // 通信IDを取得
            ushort connectionID = (ushort)args[0];

            // ユニットファイル書込み
            DataSet dsRet;
            // The worker puts its result into e.Result as the pair {success, DataSet}; every
            // DoWork… worker in this class uses this same two-element shape.
            bool ret = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.OnlineMenuIF.WriteUnitFile(connectionID, out dsRet);

            // 結果を返す
            e.Result = new object[] { ret, dsRet };
        }

        /// <summary>
        /// シナリオファイル読込みを表示
        /// </summary>
        /// <returns>結果 true:正常 false:異常</returns>
        public bool ReadUnit()
        {
            // 結果
            bool result = false;

            // Same retry pattern as WriteUnit: the first connection dialog gets false, and later
            // passes get true.
            bool doProcess = false;
            bool showConnectForm = true;
            while (showConnectForm)
            {
                // 接続設定
                result = OnlineCommon.ShowConnectionSetting(m_owner, doProcess);
                if (!result)
                {
                    // 接続設定がキャンセルされた場合
                    break;
                }

                // 確認ダイアログ
                string message = string.Format(Properties.Messages.OnlineActionCall_ConfirmRead);
                // The read confirmation has no direct or hub variant; Cancel is again the default
                // button.
                DialogResult res = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowConfirm(m_owner
                    , message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

                // Cancelの場合
                if (DialogResult.Cancel == res)
                {
                    result = false;
                    break;
                }

                // 読み込み処理
                result = DoReadUnit(ref showConnectForm);
                // Retries only after a failed read with the reconnect flag set; a completed read
                // clears showConnectForm in DoReadUnit.
                if (!showConnectForm || !CommonConnectionReconnected)
                {
                    break;
                }
                doProcess = true;
            }
            return result;
        }

        /// <summary>
        /// シナリオファイル読み込みを実行
        /// </summary>
        /// <returns>結果 true:正常 false:異常</returns>
        private bool DoReadUnit(ref bool doProcess)
        {
            ushort connoectionID = 1;
            object optionValues = null;
            DataSet ds = new DataSet();

            // Unlike the write, restart and stop calls, this passes the unit-file-read operation
            // code as the last argument instead of 0.
            bool result = OnlineCommon.AsyncProecess(m_owner, DoWorkReadUnit, SetCommonConnectionReconnected
                , Properties.Messages.OnlineActionCall_Read_Executing, ref optionValues, ref ds, null, connoectionID, null, (byte)NumUnitOpe.UNIT_FILE_READ);

            // A successful run can still carry business-logic errors in ds; if there are any, they
            // are shown together with the read operation code, and otherwise the plain
            // read-finished message is shown.
            if (result)
            {
                // エラー有無をチェック
                if (MessageHelper.ExistsBLError(ds))
                {
					// エラー有で終了
					MessageHelper.ShowInformation(m_owner, ds, (int)NumUnitOpe.UNIT_FILE_READ, string.Empty);
                }
                else
                {
                    string message = Properties.Messages.OnlineActionCall_ConfirmReadFinish;
                    GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowInformation(m_owner
                        , message);
                }
                // The loop ends after any completed read, whether ds reported errors or not.
                doProcess = false;
            }
            return result;
        }

        /// <summary>
        /// 本体読込みを実行（ワーカー） 
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">bv読み込みのイベント引数</param>
        private void DoWorkReadUnit(object sender, DoWorkEventArgs e)
        {
            // 引数を取得
            object[] args = (object[])e.Argument;

            // 通信IDを取得
            ushort connectionID = (ushort)args[0];

            // ユニットファイル読込み
            DataSet dsRet;
            // Reads the unit file over the given connection; the DataSet that comes back is the
            // one DoReadUnit checks for errors.
            bool ret = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.OnlineMenuIF.ReadUnitFile(connectionID, out dsRet);

            // 結果を返す
            e.Result = new object[] { ret, dsRet };
        }

        /// <summary>
        /// ユニット照合フォームを表示
        /// </summary>
        /// <returns>結果 true:正常 false:異常</returns>
        public bool VerifyUnit()
        {
            // 結果
            bool result = false;

            // Unlike the other entry methods, verify shows no confirmation dialog, and its loop
            // depends only on showConnectForm, never on CommonConnectionReconnected.
            bool doProcess = false;
            bool showConnectForm = true;
            while (showConnectForm)
            {
                // 接続設定
                result = OnlineCommon.ShowConnectionSetting(m_owner, doProcess);
                if (!result)
                {
                    // 接続設定がキャンセルされた場合
                    break;
                }

                // 照合処理
                result = DoVerifyUnit(ref showConnectForm);
                // showConnectForm here comes from the control's doNextPrrocess after the run, not
                // from a result check in this class.
                if (!showConnectForm)
                {
                    break;
                }
                doProcess = true;

            }

            return result;
        }



        /// <summary>
        /// ユニット照合を実行
        /// </summary>
        /// <returns>結果 true:正常 false:異常</returns>
        private bool DoVerifyUnit(ref bool doProcess)
        {
            // Verify uses the DiagnoseProcess control-object runner instead of OnlineCommon; the
            // control carries this page, the owner, the progress caption, the business-logic call,
            // the success handler and the default failure text.
            AsyncProcessControl c = new AsyncProcessControl();
            c.page = this;
            c.owner = m_owner;
            c.caption = Properties.Messages.OnlineActionCall_Verify_Executing;
            // Runs under the control and returns its DataSet through an out parameter, instead of
            // using a DoWorkEventArgs worker.
            c.blIf = this.BLInterfaceCall_CollateUnitFile;
            c.successAfterProcess = this.AsyncSuccessProcess_CollateUnitFile;
            c.failedDefaultMessage = Properties.Messages.OnlineActionCall_Verify_Failed;

            // After the run, the control's doNextPrrocess becomes this method's retry flag for the
            // verify loop.
            bool result = DiagnoseProcess.AsyncProecess(ref c, true);
            doProcess = c.doNextPrrocess;
            return result;
        }

        //=================================
        // ユニットファイル照合 - ビジネスロジック呼び出し
        //=================================
        private bool BLInterfaceCall_CollateUnitFile(AsyncProcessControl e, out System.Data.DataSet ds)
        {
            bool coincided = false;
            bool nouploadunit = false;

            // Collates over the inherited ConnectionID, not the fixed ID 1 that the
            // OnlineCommon-based operations use.
            bool blResult = OnlineMenuIF.CollateUnitFile(this.ConnectionID, out ds, out coincided, out nouploadunit);

            // Both out flags travel to the success handler in e.obj as object[]{coincided,
            // nouploadunit}; the handler reads only index 0.
            e.obj = new object[] { coincided, nouploadunit };
            return blResult;
        }

        //=================================
        // ユニットファイル照合 - ビジネスロジック成功後の処理
        //=================================
        private void AsyncSuccessProcess_CollateUnitFile(AsyncProcessControl e)
        {

            // 戻り値をうけとる
            bool coincided = (bool)((object[])e.obj)[0];

            // メッセージ
            string mesage = Properties.Messages.OnlineActionCall_VerifyFinish_NG;
            // The not-matched message is the default, and it is replaced only when the collate
            // reported a match.
            if (coincided) mesage = Properties.Messages.OnlineActionCall_VerifyFinish_OK;
            GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowInformation(m_owner
                , mesage);
        }

        /// <summary>
        /// ユニット更新フォームを表示
        /// </summary>
        /// <returns>結果 true:正常 false:異常</returns>
        public bool UpdateUnit()
        {
            // 結果
            bool result = false;

            // Update retries follow PostUpdateUnit, which sets the retry flag only when the
            // connection itself failed.
            bool doProcess = false;
            bool showConnectForm = true;
            while (showConnectForm)
            {
                // 接続設定
                result = OnlineCommon.ShowConnectionSetting(m_owner, doProcess);
                if (!result)
                {
                    // 接続設定がキャンセルされた場合
                    break;
                }

                // 更新処理
                result = DoUpdateUnit(ref showConnectForm);
                // A second pass needs a connection failure reported through showConnectForm and
                // also the reconnect flag; an update that reached the unit but failed ends the
                // loop.
                if (!showConnectForm || !CommonConnectionReconnected)
                {
                    break;
                }
                doProcess = true;

            }

            return result;
        }

        /// <summary>
        /// ユニット更新を実行
        /// </summary>
        /// <returns>結果 true:正常 false:異常</returns>
        private bool DoUpdateUnit(ref bool doProcess, byte forcedUpdateStatus = 0)
        {
            // Fixed connection ID 1; it is also the ID given to the no-authentication connection
            // form below.
            ushort connoectionID = 1;
            // Boxed as a byte because the worker unboxes args[1] as a byte; 0 skips the transfer
            // when the content is the same, any non-zero value forces it, and 2 also selects the
            // change-network finish message.
            object optionValues = forcedUpdateStatus;
            DataSet ds = new DataSet();

            // Uses a different AsyncProecess overload from the other operations; PostUpdateUnit
            // then runs whether this succeeded or not, because connection failures and the Same,
            // Normal and Network outcomes are read from ds.
            bool success = OnlineCommon.AsyncProecess(m_owner, DoWorkUpdateUnit, SetCommonConnectionReconnected
                , Properties.Messages.OnlineActionCall_Update_Executing 
                , ref optionValues, ref ds
                , null, false, false, false, null, connoectionID, 0);

            // そっちで作った成功後のメソッドを実行します。
            success = PostUpdateUnit(ref doProcess, success, forcedUpdateStatus, ds);

            // 機器認証チェック
            bool noauth = ErrorInfo.IsUnitNothingAuthentication(ds);

            // 認証失敗の場合、認可不知のダイアログを表示し、接続設定ダイアログを表示する。
            if (!success)
            {
                // After an update that failed and whose result shows missing authentication, the
                // no-authentication connection settings form is opened for ID 1; PostUpdateUnit
                // has already shown its own dialogs by then.
                if (noauth)
                {
                    OnlineCommon.NoAuthenticationConnectionSettingForm(connoectionID);
                }
            }
           
            return success;
        }

        /// <summary>
        /// ユニット更新を実行（ワーカー） 
        /// </summary>
        private void DoWorkUpdateUnit(object sender, DoWorkEventArgs e)
        {
            // 引数を取得
            object[] args = (object[])e.Argument;

            // 通信IDを取得
            ushort connectionID = (ushort)args[0];

            // true:同じでも転送する false:同じならスキップする
            bool forceUpdate = (0 < (byte)args[1]);

            // ユニット情報更新
            DataSet es;
            // UnitControlUpdate gets the flag that was decoded from the option byte; with
            // forceUpdate false it may report that the content is the same instead of
            // transferring.
            bool ret = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.OnlineMenuIF.UnitControlUpdate(connectionID, forceUpdate, out es);

            // 結果を返す
            e.Result = new object[] { ret, es };
        }


        /// <summary>
        /// ユニット更新後の処理
        /// </summary>
        /// <param name="success">ユニット更新成否</param>
        /// <param name="es">更新結果</param>
        /// <returns>結果 true:正常 false:異常</returns>
        private bool PostUpdateUnit(ref bool doProcess
            , bool success
            , byte forcedUpdateStatus
            , DataSet es
            )
        {
            // result stays false on the connection-failure path and for Deny, Error or any other
            // value; isWrite is cleared at the end on every path, so a nested forced update also
            // leaves it false.
            bool result = false;

            // 接続失敗の判定
            doProcess = ErrorInfo.IsConnectionFailed(es);
            
            // doProcess is taken from IsConnectionFailed before anything else, so only a
            // connection failure asks the caller to show the connection dialog again.
            if (doProcess)
            {
                // 認証失敗の判定
                bool noauth = ErrorInfo.IsUnitNothingAuthentication(es);
                // Missing authentication gets a plain information message; any other connection
                // failure shows an error built from es together with the access-failed text.
                if (noauth)
                {
                    string message = Properties.Messages.OnlineCommon_Nothing_Authentication;
                    GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowInformation(m_owner, message);
                }
                else
                {
                    GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(m_owner
                        , es, Properties.Messages.OnlineActionCall_Update_AccessFailed);
                }
            }
            else
            {
                // 戻り値から処理を判定
                OnlineCommon.UpdateResult res = OnlineCommon.GetUpdateResult(success, es);

                // GetUpdateResult combines the run's success and es into one case; the Same,
                // Normal and Network cases ask the user and may call DoUpdateUnit again as a
                // forced update.
                switch (res)
                {
                    // 正常の場合
                    case OnlineCommon.UpdateResult.Success:
                        // Success is the only case here that returns true without a dialog choice;
                        // the forced status decides which finish message is shown.
                        result = PostUpdateUnitSuccess(forcedUpdateStatus);
                        break;
                    // 同じ場合
                    case OnlineCommon.UpdateResult.Same:
                        result = PostUpdateUnitSame();
                        break;
                    // 通常時
                    case OnlineCommon.UpdateResult.Normal:
                        result = PostUpdateUnitNormal();
                        break;
                    // ネットワーク時
                    case OnlineCommon.UpdateResult.Network:
                        result = PostUpdateUnitNetwork();
                        break;
                    // 更新失敗の場合
                    case OnlineCommon.UpdateResult.Deny:
                    // Deny, Error and any other value all fall through to the update-failed error,
                    // which includes the details from es.
                    case OnlineCommon.UpdateResult.Error:
                    default:
                        GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(m_owner
                            , es, Properties.Messages.OnlineActionCall_Update_UpdateFailed);
                        break;
                }
            }

            // 処理終了
            isWrite = false;

            return result;
        }

        // 正常時の場合
        private bool PostUpdateUnitSuccess(byte forcedUpdateStatus)
        {

            // IPアドレスを取得
            string hubIPAddress = OnlineCommon.GetIPAddress();

            string message;
            // An empty address selects the direct wording, and any other value selects the hub
            // wording with that address formatted in.
            if (string.Empty == hubIPAddress)
            {
                // Status 2, which comes only from PostUpdateUnitNetwork, selects the
                // change-network message; statuses 0 and 1 give the plain finish message. For
                // example, status 2 with a hub address gives UpdateFinish_Hub_ChangeNetwork
                // formatted with that address.
                if (2 != forcedUpdateStatus) message = Properties.Messages.OnlineActionCall_UpdateFinish_Direct;
                else message = Properties.Messages.OnlineActionCall_UpdateFinish_Direct_ChangeNetwork;
            }
            else
            {
                if (2 != forcedUpdateStatus) message = string.Format(Properties.Messages.OnlineActionCall_UpdateFinish_Hub, hubIPAddress);
                else message = string.Format(Properties.Messages.OnlineActionCall_UpdateFinish_Hub_ChangeNetwork, hubIPAddress);
            }

            GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowInformation(m_owner
                , message);

            // Returns true in every case once the finish message has been shown.
            return true;
        }

        // 同じ場合の時
        private bool PostUpdateUnitSame()
        {
            bool result = false;

            // IPアドレスを取得
            string hubIPAddress = OnlineCommon.GetIPAddress();

            // 確認ダイアログ
            string message;
            // Only an exactly empty string counts as a direct connection here.
            if (string.Empty == hubIPAddress)
            {
                message = Properties.Messages.OnlineActionCall_ConfirmUpdateSame_Direct;
            }
            else
            {
                message = string.Format(Properties.Messages.OnlineActionCall_ConfirmUpdateSame_Hub, hubIPAddress);
            }
            // Set during a write-then-update, this replaces both the direct and the hub wording
            // with the write wording.
            if (isWrite) message = Properties.Messages.OnlineActionCall_ConfirmUpdateSame_Write;   // 書込時のメッセージ
            DialogResult res = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowConfirm(m_owner
                , message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
            // OK starts a forced update (status 1), whose own PostUpdateUnit shows the outcome;
            // its retry flag is thrown away. Cancel returns false.
            if (DialogResult.OK == res)
            {
                // OKの場合は強制実行を呼ぶ
                bool doNext = false;
                result = DoUpdateUnit(ref doNext, 1);
            }

            return result;

        }

        // 通常時の場合
        private bool PostUpdateUnitNormal()
        {
            bool result = false;

            // IPアドレスを取得
            string hubIPAddress = OnlineCommon.GetIPAddress();

            // 確認ダイアログ
            string message = Properties.Messages.OnlineActionCall_ConfirmUpdate_Direct;
            // Here a null address also counts as a direct connection, because IsNullOrEmpty is
            // used instead of a comparison with string.Empty.
            if (!string.IsNullOrEmpty(hubIPAddress))
            {
                message = string.Format(Properties.Messages.OnlineActionCall_ConfirmUpdate_Hub, hubIPAddress);
            }
            // The write wording takes precedence over the hub or direct choice just made.
            if (isWrite) message = Properties.Messages.OnlineActionCall_ConfirmUpdate_Write;   // 書込時のメッセージ
            DialogResult res = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowConfirm(m_owner
                , message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

            // OKの場合
            if (DialogResult.OK == res)
            {
                bool doNext = false;
                // A forced update with status 1 follows, and its result becomes this method's
                // result; Cancel leaves the result false.
                result = DoUpdateUnit(ref doNext, 1);
            }
            return result;
        }

        // ネットワーク情報時の場合
        private bool PostUpdateUnitNetwork()
        {
            bool result = false;

            // IPアドレスを取得
            string hubIPAddress = OnlineCommon.GetIPAddress();

            // 確認ダイアログ
            string message = Properties.Messages.OnlineActionCall_ConfirmUpdate_Direct;
            // The second message confirms the network change; the isWrite override below applies
            // only to the first message.
            string message2 = Properties.Messages.OnlineActionCall_ConfirmUpdateNetwork_Direct;
            if (!string.IsNullOrEmpty(hubIPAddress))
            {
                message = string.Format(Properties.Messages.OnlineActionCall_ConfirmUpdate_Hub, hubIPAddress);
                message2 = string.Format(Properties.Messages.OnlineActionCall_ConfirmUpdateNetwork_Hub, hubIPAddress);
            }
            if (isWrite) message = Properties.Messages.OnlineActionCall_ConfirmUpdate_Write;   // 書込時のメッセージ
            // The network confirmation appears only after OK on this first dialog, so Cancel on
            // either dialog returns false.
            DialogResult res = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowConfirm(m_owner
                , message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

            // OKの場合
            if (DialogResult.OK == res)
            {
                // ネットワーク情報の確認
                res 　= GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowConfirm(m_owner
                            , message2, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

                // OKの場合
                if (DialogResult.OK == res)
                {
                    bool doNext = false;
                    // A forced update with status 2 follows, so a successful transfer ends in the
                    // change-network variant of the finish message.
                    result = DoUpdateUnit(ref doNext, 2);
                }
            }

            return result;
        }

        /// <summary>
        /// ユニット再起動フォームを表示
        /// </summary>
        /// <returns>結果 true:正常 false:異常</returns>
        public bool RestartUnit()
        {
            // 結果
            bool result = false;

            // Same loop pattern as WriteUnit, with the restart confirmation and DoRestartUnit.
            bool doProcess = false;
            bool showConnectForm = true;
            while (showConnectForm)
            {
                // 接続設定
                result = OnlineCommon.ShowConnectionSetting(m_owner, doProcess);
                if (!result)
                {
                    // 接続設定がキャンセルされた場合
                    break;
                }

                // IPアドレスを取得
                string hubIPAddress = OnlineCommon.GetIPAddress();

                // 確認ダイアログ
                string message = Properties.Messages.OnlineActionCall_ConfirmRestart_Direct;
                // An empty address gives the direct restart wording, and any other value gives the
                // hub wording with the address.
                if (string.Empty != hubIPAddress)
                {
                    message = string.Format(Properties.Messages.OnlineActionCall_ConfirmRestart_Hub, hubIPAddress);
                }
                DialogResult res = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowConfirm(m_owner
                    , message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

                // Cancelの場合
                if (DialogResult.Cancel == res)
                {
                    result = false;
                    break;
                }

                // 再起動処理
                result = DoRestartUnit(ref showConnectForm);
                // Retries only after a failed restart with the reconnect flag set.
                if (!showConnectForm || !CommonConnectionReconnected)
                {
                    break;
                }
                doProcess = true;

            }

            return result;
        }

        /// <summary>
        /// ユニット再起動を実行
        /// </summary>
        /// <returns>結果 true:正常 false:異常</returns>
        private bool DoRestartUnit(ref bool doProcess)
        {
            ushort connoectionID = 1;
            object optionValues = null;
            DataSet es = new DataSet();

            bool result = OnlineCommon.AsyncProecess(m_owner, DoWorkRestartUnit, SetCommonConnectionReconnected
                , Properties.Messages.OnlineActionCall_Restart_Executing, ref optionValues, ref es, null, connoectionID, null, 0);

            // A successful restart shows the finished message and clears doProcess; a failure
            // leaves it true, so the loop may show the connection dialog again.
            if (result)
            {
                string message = Properties.Messages.OnlineActionCall_ConfirmRestartUnitFinish;
                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowInformation(m_owner
                    , message);

                doProcess = false;
            }
            return result;
        }

        /// <summary>
        /// ユニット再起動を実行（ワーカー） 
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ユニット再起動のイベント引数</param>
        private void DoWorkRestartUnit(object sender, DoWorkEventArgs e)
        {
            // 引数を取得
            object[] args = (object[])e.Argument;

            // 通信IDを取得
            ushort connectionID = (ushort)args[0];

            // ユニット再起動
            DataSet es;
            // Restart goes through UnitDiagnosisFormIF, not OnlineMenuIF, but returns the same
            // {success, DataSet} pair.
            bool ret = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.UnitDiagnosisFormIF.SetUnitControlReStart(connectionID, out es);

            // 結果を返す
            e.Result = new object[] { ret, es };
        }

        /// <summary>
        /// ユニット停止フォームを表示
        /// </summary>
        /// <returns>結果 true:正常 false:異常</returns>
        public bool StopUnit()
        {
            // 結果
            bool result = false;

            // Same loop pattern as RestartUnit, with the stop confirmation and DoStopUnit.
            bool doProcess = false;
            bool showConnectForm = true;
            while (showConnectForm)
            {
                // 接続設定
                result = OnlineCommon.ShowConnectionSetting(m_owner, doProcess);
                if (!result)
                {
                    // 接続設定がキャンセルされた場合
                    break;
                }

                // IPアドレスを取得
                string hubIPAddress = OnlineCommon.GetIPAddress();

                // 確認ダイアログ
                string message = Properties.Messages.OnlineActionCall_ConfirmStop_Direct;
                if (string.Empty != hubIPAddress)
                {
                    message = string.Format(Properties.Messages.OnlineActionCall_ConfirmStop_Hub, hubIPAddress);
                }
                DialogResult res = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowConfirm(m_owner
                    , message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

                // Cancelの場合
                if (DialogResult.Cancel == res)
                {
                    result = false;
                    break;
                }

                // 停止処理
                result = DoStopUnit(ref showConnectForm);
                // Retries only after a failed stop with the reconnect flag set.
                if (!showConnectForm || !CommonConnectionReconnected)
                {
                    break;
                }
                doProcess = true;

            }

            return result;
        }

        /// <summary>
        /// ユニット停止を実行
        /// </summary>
        /// <returns>結果 true:正常 false:異常</returns>
        private bool DoStopUnit(ref bool doProcess)
        {
            ushort connoectionID = 1;
            object optionValues = null;
            DataSet es = new DataSet();

            bool result = OnlineCommon.AsyncProecess(m_owner, DoWorkStopUnit, SetCommonConnectionReconnected
                , Properties.Messages.OnlineActionCall_Stop_Executing, ref optionValues, ref es, null, connoectionID, null, 0);

            // A successful stop shows the finished message and ends the loop; a failure leaves
            // doProcess true.
            if (result)
            {
                string message = Properties.Messages.OnlineActionCall_ConfirmStopUnitFinish;
                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowInformation(m_owner
                    , message);

                doProcess = false;
            }
            return result;
        }

        /// <summary>
        /// ユニット停止を実行（ワーカー） 
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ユニット停止のイベント引数</param>
        private void DoWorkStopUnit(object sender, DoWorkEventArgs e)
        {
            // 引数を取得
            object[] args = (object[])e.Argument;

            // 通信IDを取得
            ushort connectionID = (ushort)args[0];

            // ユニット停止
            DataSet es;
            // Stop also goes through UnitDiagnosisFormIF, with the connection ID from args[0].
            bool ret = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.UnitDiagnosisFormIF.SetUnitControlStop(connectionID, out es);

            // 結果を返す
            e.Result = new object[] { ret, es };
        }


        /// <summary>
        /// ワンショットフォームを表示
        /// </summary>
        /// <returns>結果 true:正常 false:異常</returns>
        public bool OneShot(ushort jobID)
        {
            // 結果
            bool result = false;

            bool doProcess = false;
            bool showConnectForm = true;
            while (showConnectForm)
            {
                // 接続設定
                result = OnlineCommon.ShowConnectionSetting(m_owner, doProcess);
                if (!result)
                {
                    // 接続設定がキャンセルされた場合
                    break;
                }

                // 確認ダイアログ
                string message = string.Format(Properties.Messages.OnlineActionCall_ConfirmOneshot);
                DialogResult res = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowConfirm(m_owner
                    , message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

                // Cancelの場合
                if (DialogResult.Cancel == res)
                {
                    result = false;
                    break;
                }

                // ワンショット処理
                result = DoOneShot(jobID, ref showConnectForm);
                // Retries only after a failed or cancelled one-shot with the reconnect flag set; a
                // successful run clears showConnectForm.
                if (!showConnectForm || !CommonConnectionReconnected)
                {
                    break;
                }
                doProcess = true;

            }

            return result;
        }

        /// <summary>
        /// ユニットワンショットを実行
        /// </summary>
        /// <returns>結果 true:正常 false:異常</returns>
        private bool DoOneShot(ushort jobID, ref bool doProcess)
        {
            // The connection ID is given to the runner separately, while the job ID becomes the
            // option value.
            ushort connoectionID = 1;
            // Boxed as a ushort because the worker unboxes args[1] as a ushort to get the job ID.
            object optionValues = jobID;
            DataSet es = new DataSet();

            // The three cancel-related texts for the cancellable runner: the async-cancel prompt,
            // the canceling notice and the cancelled message for one-shot.
            object cancelValues = new object[] { GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.ProgressForm_CancelAsync
            , GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.OnlineCommon_OneShot_Canceling
            , GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.OnlineCommon_Cancel_OneShot
            };

            // Uses the cancellable runner, so the user can abort the one-shot; the returned
            // success decides whether a log is shown.
            bool result = OnlineCommon.AsyncProecessWithCancel(m_owner, DoWorkOneShot, SetCommonConnectionReconnected
                , Properties.Messages.OnlineActionCall_OneShot_Executing, ref optionValues, ref es, null
                , cancelValues, connoectionID, 10);

            if (result)
            {
                string message;
                // Without a DETAIL_LOG_INFO table, or with an empty one, an information notice
                // appears first; the detail log form is still shown afterwards.
                if (!(es.Tables.Contains("DETAIL_LOG_INFO") && 0 < es.Tables["DETAIL_LOG_INFO"].Rows.Count))
                {
                    // イベントログなし
                    message = Properties.Messages.OnlineActionCall_InformationOneshot_EventLogNone;
                    GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowInformation(m_owner
                    , message);
                }

                // 詳細ログを表示
                DiagnoseDetailLogForm dt = new DiagnoseDetailLogForm();
                // The detail form is shown modally over the owner with the whole result DataSet,
                // and the finally block disposes of it even if ShowDialog throws.
                try
                {
                    dt.DetailLogDataSet = es;
                    dt.ShowDialog(m_owner);
                }
                finally
                {
                    if (dt != null) ((IDisposable)dt).Dispose();
                }
                // A successful one-shot ends the loop whether a log was found or not.
                doProcess = false;
            }
            return result;
        }

        /// <summary>
        /// ユニットワンショットを実行（ワーカー） 
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ユニットワンショットのイベント引数</param>
        private void DoWorkOneShot(object sender, DoWorkEventArgs e)
        {
            // 引数を取得
            object[] args = (object[])e.Argument;

            // ジョブIDを取得
            ushort jobID = (ushort)args[1];

            // ユニットワンショット
            DataSet es;
            // The one-shot call takes only the job ID; args[0] is not read by this worker.
            bool ret = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.OnlineMenuIF.OneShot(jobID, out es);

            // 結果を返す
            e.Result = new object[] { ret, es };
        }

        //-----------------------------------------
        // 装置通信テスト
        //-----------------------------------------
        public bool deviceCommuTest(ushort deviceId, string name)
        {
            // 結果
            bool result = false;

            // Same loop pattern as the other operations; the device ID and name are passed through
            // to the test.
            bool doProcess = false;
            bool showConnectForm = true;
            while (showConnectForm)
            {
                // 接続設定
                result = OnlineCommon.ShowConnectionSetting(m_owner, doProcess);
                if (!result)
                {
                    // 接続設定がキャンセルされた場合
                    break;
                }

                // 確認ダイアログ
                string message = string.Format(Properties.Messages.OnlineActionCall_ConfirmCommuTestDev);
                DialogResult res = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowConfirm(m_owner
                    , message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

                // Cancelの場合
                if (DialogResult.Cancel == res)
                {
                    result = false;
                    break;
                }

                // 装置通信テスト処理
                result = DoDeviceCommuTest(deviceId, name, ref showConnectForm);
                // Retries only after a failed or cancelled test run with the reconnect flag set.
                if (!showConnectForm || !CommonConnectionReconnected)
                {
                    break;
                }
                doProcess = true;

            }

            return result;
        }


        private bool DoDeviceCommuTest(ushort deviceId, string name, ref bool doProcess)
        {
            // Boxed as a ushort because DoWorkdeviceCommuTest unboxes args[1] as a ushort device
            // ID.
            object connectionId = deviceId;
            DataSet es = new DataSet();

            // The device name is formatted into the cancel prompt, the canceling notice, the
            // cancelled message and the progress caption.
            string cancel = string.Format(Properties.Messages.ProgressForm_CancelAsync_CommuTestDev, name);
            string canceling = string.Format(Properties.Messages.OnlineCommon_CommuTestDev_Canceling, name);
            string cancelMassage = string.Format(Properties.Messages.OnlineCommon_Cancel_CommuTestDev, name);
            // 装置通信テスト実行中...
            string execMassage = string.Format(Properties.Messages.OnlineActionCall_Executing_CommuTestDev, name);

            object cancelValues = new object[] 
            { cancel
            , canceling
            , cancelMassage
            };

            // Connection ID 1 is passed as a literal, and the device ID goes through connectionId
            // as the option value.
            bool result = OnlineCommon.AsyncProecessWithCancel(m_owner, DoWorkdeviceCommuTest, SetCommonConnectionReconnected
                , execMassage, ref connectionId, ref es, null
                , cancelValues, 1
                , 17);

            string message = String.Empty;
            // A successful run reads only the first row of COMMUTESTRES; a run whose test itself
            // failed still counts as success here and ends the loop.
            if (result)
            {
                // CommuTestResultInfo： テーブルからとれる情報
                // RESULTINFO   int    終了要因   int型
                // DEVTYPE   short型   デバイス種別
                // ERROR_CODE   short型   結果エラーコード
                // DETAIL_CODE   int型   結果内部エラーコード
                // IPADDR   11桁ascii   機種IPアドレス
                // PORTNO   short   機種ポート番号   short型

                if (0 < es.Tables["COMMUTESTRES"].Rows.Count)
                {
                    DataRow dr = es.Tables["COMMUTESTRES"].Rows[0];

                    // ERROR_CODE is read as a ushort; 0 means the device answered, and any other
                    // value is looked up in the error tables.
                    ushort ecode = dr.Field<ushort>("ERROR_CODE");
                    if (ecode != 0)
                    {
                        // テスト異常
                        Tuple<string, string, string> e2m = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.UnitErrorInfo.ECODE2INFO[ecode];
                        // Item3 of the error tuple is the default detail text, and an entry for
                        // the same code in COMMUTESTERRMSG replaces it; Item1 and Item2 are
                        // formatted in after the code.
                        string dev_err_msg = e2m.Item3;
                        if (GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.UnitErrorInfo.COMMUTESTERRMSG.ContainsKey(ecode))
                        {
                            dev_err_msg = UnitErrorInfo.COMMUTESTERRMSG[ecode];
                        }

                        // Only codes listed in RequierErrorCode add the detail code as a sixth
                        // format argument.
                        if (GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.UnitErrorInfo.RequierErrorCode.Contains(ecode))
                        {
                            // Keeps the low 16 bits of DETAIL_CODE; for example 0x0001ABCD becomes
                            // 0xABCD, which is 43981.
                            ushort dcode = (ushort)(dr.Field<uint>("DETAIL_CODE") & 0xffff);
                            message = String.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.OnlineActionCall_ConfirmCommuuTestDevFailureRequireCode, name, ecode, e2m.Item1, e2m.Item2, dev_err_msg, dcode);
                        }
                        else
                        {
                            message = String.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.OnlineActionCall_ConfirmCommuuTestDevFailure, name, ecode, e2m.Item1, e2m.Item2, dev_err_msg);
                        }

                        MessageHelper.ShowError(m_owner, message);
                    }
                    else
                    {
                        // DEVTYPE is read as a ushort and picks either the add-in lookup or the
                        // deivceTypeStr array.
                        ushort devtype = dr.Field<ushort>("DEVTYPE");
                        string devtypestr = string.Empty;

                        // Device kinds from RallevikDeviceKindBase to RallevikDeviceKindMax are looked up by
                        // their offset from the base. For example, base + 3 asks the add-in info
                        // for ID 3.
                        if (GalleRex.MESInterfaceUnit.AddinLayer.Common.AMValue.RallevikDeviceKindBase <= devtype && devtype <= GalleRex.MESInterfaceUnit.AddinLayer.Common.AMValue.RallevikDeviceKindMax)
                        {
                            // ＯＰＤの場合OPD情報から型名を取る
                            DataRow fndStreamID;
                            bool blret = GalleRex.MESInterfaceUnit.AddinLayer.AMInterface.AMAddinInfoIF.GetSpecificToolAddinInfo((ushort)(devtype - GalleRex.MESInterfaceUnit.AddinLayer.Common.AMValue.RallevikDeviceKindBase), out fndStreamID);
                            // If the add-in lookup fails or returns no row, the type name stays
                            // empty in the success message.
                            if (blret && fndStreamID != null)
                            {
                                devtypestr = fndStreamID["DEV_NM"].ToString();
                            }
                        }
                        else
                        {
                            // デバイスの場合
                            devtypestr = deivceTypeStr[devtype];
                        }
                        // The success message has the device name and the resolved type name.
                        message = String.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.OnlineActionCall_ConfirmCommuTestDevSuccess, name, devtypestr);

                        // 正常終了
                        MessageHelper.ShowInformation(m_owner, message);
                    }
                }
                else
                {
                    // 結果情報なし
                    message = String.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.OnlineActionCall_ConfirmCommuTestDevSuccess, name, string.Empty);
                    // An empty result table is still reported as success, with an empty type name.
                    MessageHelper.ShowInformation(m_owner, message);
                }

                // Any successful run clears the retry flag, even when the test itself reported an
                // error code.
                doProcess = false;
            }
            return result;
        }


        /// <summary>
        /// 装置通信テストを実行（ワーカー） 
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">装置通信テストのイベント引数</param>
        private void DoWorkdeviceCommuTest(object sender, DoWorkEventArgs e)
        {
            // 引数を取得
            object[] args = (object[])e.Argument;

            // 装置IDを取得
            ushort deviceId = (ushort)args[1];

            // 装置通信テスト
            DataSet es;
            bool ret = false;

            ushort RallevikID = 0;
            // Only the boolean result of this lookup, for communication use, chooses between the
            // two test paths below.
            bool blret = GalleRex.MESInterfaceUnit.AddinLayer.AMInterface.AMAccessoryIF.GetRallevikID(deviceId, out RallevikID, GalleRex.MESInterfaceUnit.AddinLayer.Common.TAUse.Communication);
            // A device that has an RALLEVIK ID for communication is tested through the RALLEVIK path. All
            // other devices use the generic device test.
            if (blret)
            {
                ret = OnlineMenuIF.TestConnectionRallevik(deviceId, out es);
            }
            else
            {
                ret = OnlineMenuIF.TestConnection(OnlineMenuIF.TestCommuType.device, deviceId, out es);
            }


            // 結果を返す
            e.Result = new object[] { ret, es };
        }

        //-----------------------------------------
        // サーバ通信テスト
        //-----------------------------------------
        public bool serverCommuTest(ushort serverId, string name)
        {
            // 結果
            bool result = false;

            // Same loop pattern as deviceCommuTest, for a server ID and name.
            bool doProcess = false;
            bool showConnectForm = true;
            while (showConnectForm)
            {
                // 接続設定
                result = OnlineCommon.ShowConnectionSetting(m_owner, doProcess);
                if (!result)
                {
                    // 接続設定がキャンセルされた場合
                    break;
                }

                // 確認ダイアログ
                string message = string.Format(Properties.Messages.OnlineActionCall_ConfirmCommuTestSrv);
                DialogResult res = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowConfirm(m_owner
                    , message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

                // Cancelの場合
                if (DialogResult.Cancel == res)
                {
                    result = false;
                    break;
                }

                // サーバ通信テスト処理
                result = DoServerCommuTest(serverId, name, ref showConnectForm);
                // Retries only after a failed or cancelled test run with the reconnect flag set.
                if (!showConnectForm || !CommonConnectionReconnected)
                {
                    break;
                }
                doProcess = true;

            }

            return result;
        }


        private bool DoServerCommuTest(ushort serverId, string name, ref bool doProcess)
        {
            // Boxed as a ushort because DoWorkServerCommuTest unboxes args[1] as a ushort.
            object connectionId = serverId;
            DataSet es = new DataSet();

            string cancel = string.Format(Properties.Messages.ProgressForm_CancelAsync_CommuTestSrv, name);
            string canceling = string.Format(Properties.Messages.OnlineCommon_CommuTestSrv_Canceling, name);
            string cancelMassage = string.Format(Properties.Messages.OnlineCommon_Cancel_CommuTestSrv, name);
            // サーバ通信テスト実行中...
            string execMassage = string.Format(Properties.Messages.OnlineActionCall_Executing_CommuTestSrv, name);

            object cancelValues = new object[] 
            { cancel
            , canceling
            , cancelMassage
            };

            // Same cancellable runner call as the device test, with the server texts, connection
            // ID 1 and the same last argument.
            bool result = OnlineCommon.AsyncProecessWithCancel(m_owner, DoWorkServerCommuTest, SetCommonConnectionReconnected
                , execMassage, ref connectionId, ref es, null
                , cancelValues, 1
                , 17);

            string message = String.Empty;
            // Reads only the first row of COMMUTESTRES; error handling matches the device test,
            // but a passed test reports the server's address and port instead of a type name.
            if (result)
            {
                // CommuTestResultInfo： テーブルからとれる情報
                // RESULTINFO   int    終了要因   int型
                // DEVTYPE   short型   デバイス種別
                // ERROR_CODE   short型   結果エラーコード
                // DETAIL_CODE   int型   結果内部エラーコード
                // IPADDR   11桁ascii   機種IPアドレス
                // PORTNO   short   機種ポート番号   short型

                if (0 < es.Tables["COMMUTESTRES"].Rows.Count)
                {
                    DataRow dr = es.Tables["COMMUTESTRES"].Rows[0];

                    ushort ecode = dr.Field<ushort>("ERROR_CODE");
                    if (ecode != 0)
                    {
                        // テスト異常
                        Tuple<string, string, string> e2m = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.UnitErrorInfo.ECODE2INFO[ecode];
                        string dev_err_msg = e2m.Item3;
                        if (GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.UnitErrorInfo.COMMUTESTERRMSG.ContainsKey(ecode))
                        {
                            dev_err_msg = UnitErrorInfo.COMMUTESTERRMSG[ecode];
                        }

                        if (GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.UnitErrorInfo.RequierErrorCode.Contains(ecode))
                        {
                            // Low 16 bits of DETAIL_CODE, as in the device test; 0x00020010 gives
                            // 0x0010, which is 16.
                            ushort dcode = (ushort)(dr.Field<uint>("DETAIL_CODE") & 0xffff);
                            message = String.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.OnlineActionCall_ConfirmCommuuTestSrvFailureRequireCode, name, ecode, e2m.Item1, e2m.Item2, dev_err_msg, dcode);
                        }
                        else
                        {
                            message = String.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.OnlineActionCall_ConfirmCommuuTestSrvFailure, name, ecode, e2m.Item1, e2m.Item2, dev_err_msg);
                        }
                        // The failure is shown as an error dialog, and doProcess is still cleared
                        // below, so the loop ends.
                        MessageHelper.ShowError(m_owner, message);
                    }
                    else
                    {
                        // 正常終了
                        string ip = dr.Field<string>("IPADDR");
                        ushort port = dr.Field<ushort>("PORTNO");
                        // IPADDR and PORTNO from the first row fill format arguments 1 and 2 after
                        // the server name.
                        message = String.Format(Properties.Messages.OnlineActionCall_ConfirmCommuTestSrvSuccess, name, ip, port);

                        MessageHelper.ShowInformation(m_owner, message);
                    }
                }
                else
                {
                    // 結果情報なし
                    message = String.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.OnlineActionCall_ConfirmCommuTestSrvSuccess, name, string.Empty, string.Empty);
                    // With no result row, the success message is still shown, with empty address
                    // and port.
                    MessageHelper.ShowInformation(m_owner, message);
                }

                // Any successful run ends the loop, even when the test reported an error code.
                doProcess = false;
            }
            return result;
        }


        /// <summary>
        /// サーバ通信テストを実行（ワーカー） 
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">サーバ通信テストのイベント引数</param>
        private void DoWorkServerCommuTest(object sender, DoWorkEventArgs e)
        {
            // 引数を取得
            object[] args = (object[])e.Argument;

            // サーバIDを取得
            ushort deviceId = (ushort)args[1];

            // サーバ通信テスト
            DataSet es;
            // Unlike the device worker, servers always use the generic TestConnection with the
            // server type.
            bool ret = OnlineMenuIF.TestConnection(OnlineMenuIF.TestCommuType.server, deviceId, out es);

            // 結果を返す
            e.Result = new object[] { ret, es };
        }
    }
}
