/*
 * Shared helpers for online operations. AsyncProecess runs a caller's DoWork handler inside a
 * modal progress form, then branches on timeout, user cancel or failure. Those branches show
 * messages, abort unit access, call the caller's reconnection delegate and, on an authentication
 * error, clear the authentication flag in the connection settings. Its three wrappers fix the
 * doErrorProcess, timeout and cancel-button switches, and CancelAsyncProcess is handed to the
 * progress form as its cancel handler. The other methods read error codes, update results and
 * connection settings out of DataSet tables.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online
{
    /// <summary>
    /// オンラインの共通クラス。
    /// </summary>
    public static class OnlineCommon
    {
        /// <summary>
        /// Reads ERROR_CODE from the first row of ERROR_INFO only. A missing table, an empty table
        /// or a null code returns false with errorCode 0. The decimal is converted to ulong, which
        /// drops any fraction (12.7 becomes 12) and throws OverflowException when the result is
        /// outside the ulong range.
        /// </summary>
        internal static bool TryGetErrorCode(DataSet es, out ulong errorCode)
        {
            bool result = false;
            errorCode = 0;

            DataTable errorInfoTable = es.Tables["ERROR_INFO"];
            if ((errorInfoTable != null) && (0 < errorInfoTable.Rows.Count))
            {
                DataRow errorInfoRow = errorInfoTable.Rows[0];
                if (false == errorInfoRow.IsNull("ERROR_CODE"))
                {
                    errorCode = (ulong)errorInfoRow.Field<decimal>("ERROR_CODE");
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Return type of GetUpdateResult. Success is 0, and the others follow in declaration order
        /// from 1.
        /// </summary>
        internal enum UpdateResult
        {
            Success = 0,
            Same,
            Normal,
            Network,
            Deny,
            Error,
        }

        /// <summary>
        /// A DataAccessLayer message in es overrides the success flag. Its flags are tested in the
        /// order same-project, normal, change-network, and a message with none of them set gives
        /// Error even when success is true. Without a message the result is Success unless success
        /// is false.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Pass.")]
        internal static UpdateResult GetUpdateResult(bool success, DataSet es)
        {
            UpdateResult result = UpdateResult.Success;

            DataAccessLayer.Common.DataAccessLayerMessage mes = DataAccessLayer.Common.DataAccessLayerMessage.GetMessage(es);
            if (null != mes)
            {
                if (mes.IsUpdateSameProject)
                {
                    result = UpdateResult.Same;
                }
                else if (mes.IsUpdateNormal)
                {
                    result = UpdateResult.Normal;
                }
                else if (mes.IsUpdateChangeNetowrk)
                {
                    result = UpdateResult.Network;
                }
                else
                {
                    result = UpdateResult.Error;
                }
            }
            else
            {
                if (false == success)
                {
                    result = UpdateResult.Error;
                }
            }

            return result;
        }

        /// <summary>
        /// オンライン 操作処理で異なる処理を定義したDelegateの定義。
        /// </summary>
        /// <param name="es">処理後のデータテーブル。</param>
        /// <returns>true:成功 false:失敗</returns>
        internal delegate bool DelegateSetConnectionReconnected(DataSet es);

        /// <summary>
        /// Reads the settings stored under connection ID 1 and returns IP_ADDR from the first
        /// CONNECTIONS_INFO row only when CNCT_TYP_CD equals 1; any other type returns an empty
        /// string. The table needs at least one row, and CNCT_TYP_CD must be stored as ushort for
        /// Field&lt;ushort&gt; to succeed.
        /// </summary>
        public static string GetIPAddress()
        {
            string IPAddr = string.Empty;

            DataSet ConnectionsdataSet;
            BusinessLogicLayer.BLInterface.ConnectionsFormIF.GetData((ushort)1, out ConnectionsdataSet);

            DataRow connectionInfoTableRow = ConnectionsdataSet.Tables["CONNECTIONS_INFO"].Rows[0];

            ushort connectionType = connectionInfoTableRow.Field<ushort>("CNCT_TYP_CD");
            if (1 == connectionType)
            {
                IPAddr = connectionInfoTableRow["IP_ADDR"].ToString();
            }

            return IPAddr;
        }
        /// <summary>
        /// オンライン操作前のデバイス設定があるか確認し、設定がない場合は設定を促す。
        /// </summary>
        internal static bool ShowConnectionSetting(ContainerControl owner, bool forcedShowConnectSetting)
        {
            // オンライン操作の対象は直結caseで接続しているQnUDVCPUしか考えなくてもよい。
            // ConnectionHelper.ConnetionID_CPUFirst固定。
            ushort id = 1;

            // The connection check is skipped when the dialog is forced, so a forced call always
            // shows the settings dialog.
            bool showSetting = forcedShowConnectSetting;

            if (false == showSetting)
            {
                if (false == Connection.ConnectionHelper.CheckConnection(id))
                {
                    showSetting = true;
                }
            }

            // Returns false only when the dialog was shown and closed with something other than
            // OK. When no dialog is needed, the existing setting is accepted as it is.
            bool result = false;
            if (showSetting)
            {
                // 接続先の設定画面を表示する。
                using (Connection.ConnectionSettingForm connectionSettingForm = new Connection.ConnectionSettingForm())
                {
                    // The dialog edits the same fixed ID that was checked above.
                    connectionSettingForm.ID = id;
                    if (DialogResult.OK == connectionSettingForm.ShowDialogEx(owner))
                    {
                        result = true;
                    }
                }
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Sets AUTH_FG to 0 on every CONNECTIONS_INFO row of the given connection and saves the
        /// whole DataSet back. AsyncProecess calls it after the unit reports an authentication
        /// error.
        /// </summary>
        internal static void NoAuthenticationConnectionSettingForm(ushort connectionID)
        {
            DataSet dataSet = new DataSet();
            BusinessLogicLayer.BLInterface.ConnectionsFormIF.GetData(connectionID, out dataSet);
            DataTable connectionInfoTable = dataSet.Tables["CONNECTIONS_INFO"];
            foreach (DataRow connectionInfoTableRow in connectionInfoTable.Rows)
            {
                connectionInfoTableRow["AUTH_FG"] = (ushort)0;
            }
            BusinessLogicLayer.BLInterface.ConnectionsFormIF.SetData(connectionID, dataSet);
        }


        /// <summary>
        /// オンライン操作の非同期処理を行います。
        /// </summary>
        /// <param name="owner">呼出元の親コントロール</param>
        /// <param name="doWork">非同期処理の処理を定義したメソッドへのデリゲート</param>
        /// <param name="SetConnectionReconnected">オンライン操作 本操作処理を定義したメソッドへのデリゲート</param>
        /// <param name="caption">進捗状況表示画面のキャプション</param>
        /// <param name="obj">既設定値の編集を行うクラスの参照</param>
        /// <param name="to">非同期処理を行う際に引き渡すデータ</param>
        /// <param name="msg">失敗時メッセージ表示する文言</param>
        /// <param name="doErrorProcess">失敗した場合にエラーコードにより処理を分ける場合はtrue、エラーコードは表示しない場合はfalse</param>
        /// <returns>ture:成功 false:失敗</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Pass.")]
        internal static bool AsyncProecess(ContainerControl owner, DoWorkEventHandler doWork, DelegateSetConnectionReconnected SetConnectionReconnected, string caption, ref object obj, ref DataSet to, string msg, bool doErrorProcess, bool withTimeout, bool showCancelButton, object cancelObj, ushort connectionID, byte type = 0)
        {

            // Stays false on timeout and cancel, so those paths never assign the caller's to.
            bool result = false;

            // On timeout or cancel no result is read, so the messages below receive this empty
            // DataSet.
            DataSet waitDataSet = new DataSet();
            bool isTimeout = false;
            bool isCancel = false;
            object[] cancelInfomation = null;

            using (Common.ProgressForm form = new Common.ProgressForm())
            {
                form.Text = Properties.Resources.BaseForm_Text;
                form.Caption = caption;
                // Packs connectionID and obj into a two-element array as the form's Argument. A
                // doWork handler reading the argument must expect this layout.
                form.Argument = new object[] { connectionID, obj };

                form.DoWork += new DoWorkEventHandler(doWork);
                form.withTimeout = withTimeout;
                form.showCancelButton = showCancelButton;

                // With a cancel button, cancelObj must be an object[] of at least three items: [0]
                // becomes CancelObject, which CancelAsyncProcess uses as its confirmation text;
                // [1] is the caption set once the user confirms; [2] is the message shown after
                // cancelling.
                if (showCancelButton)
                {
                    cancelInfomation = (object[])cancelObj;

                    form.CancelAsyncProcess = CancelAsyncProcess;
                    form.CancelObject = cancelInfomation[0];
                    form.CancelCaption = cancelInfomation[1] as string;
                }

                // Everything below runs after the dialog has closed and reads the flags the form
                // recorded.
                form.ShowDialogEx(owner);
                isTimeout = form.isTimeout;
                isCancel = form.isCancel;

                // Only a run that neither timed out nor was cancelled has a result. form.Result
                // must then be an object[] holding a bool success flag at index 0 and the result
                // DataSet at index 1, or the casts throw.
                if (!isTimeout && !isCancel)
                {
                    object[] work = (object[])form.Result;

                    result = (bool)work[0];
                    waitDataSet = (DataSet)work[1];
                }
            }

            // to is replaced only on success. On failure it is instead passed, together with the
            // returned DataSet, to ErrorInfo.Replace below.
            if (result)
            {
                to = waitDataSet;
            }
            else
            {
                if (isTimeout)
                {
                    // The caller's msg is discarded here. A timeout always shows the fixed timeout
                    // message and then runs the device-monitor disconnect with a new DiagnosePage.
                    msg = Properties.Messages.OnlineCommon_TimeOut_OneShot;
                    // タイムアウトエラーメッセージ
                    Common.MessageHelper.ShowError(owner, waitDataSet, msg);
                    // デバイスモニタ タイムアウト時処理
                    DiagnoseProcess.Disconnect(new DiagnosePage(), owner);
                }
                else if (isCancel)
                {
                    // After a user cancel, AbortMESIFUnitAccess is called with false as its second
                    // argument. The message from cancelObj[2] is then shown, and the delegate
                    // receives an empty DataSet instead of a result.
                    DataSet abortResultDataSet = new DataSet();
                    DataAccessLayer.DataAccessIF.DataAccessControlIf.AbortMESIFUnitAccess(ref abortResultDataSet, false); // 非通信切断

                    msg = cancelInfomation[2] as string;
                    // 中断成功メッセージ
                    Common.MessageHelper.ShowInformation(owner, waitDataSet, msg);

                    if (SetConnectionReconnected != null)
                    {
                        SetConnectionReconnected(new DataSet());
                    }
                }
                else
                {
                    // On an ordinary failure the delegate runs with the returned DataSet before
                    // any message is shown, even when doErrorProcess is false.
                    ErrorInfo.Replace(waitDataSet, to);
                    if (SetConnectionReconnected != null)
                    {
                        SetConnectionReconnected(waitDataSet);
                    }

                    if (doErrorProcess)
                    {
                        // A null or empty caller message falls back to the generic get-data
                        // failure text.
                        if (string.IsNullOrEmpty(msg))
                        {
                            // 失敗したらエラーとしてメッセージを表示する。
                            msg = Properties.Messages.DiagnoseCommon_GetData_Failure;
                        }

                        // An authentication error replaces the message, is shown as information
                        // rather than an error, and is followed by resetting AUTH_FG for this
                        // connectionID. Any other error goes to ShowError together with type.
                        bool isUnitNothingAuthentication = ErrorInfo.IsUnitNothingAuthentication(waitDataSet);
                        if (isUnitNothingAuthentication)
                        {
                            // 認証解説エラーメッセージ
                            msg = Properties.Messages.OnlineCommon_Nothing_Authentication;
                            Common.MessageHelper.ShowInformation(owner, msg);

                            // 接続先設定画面 認証なし設定
                            NoAuthenticationConnectionSettingForm(connectionID);
                        }
                        else
                        {
                            Common.MessageHelper.ShowError(owner, waitDataSet, type, msg);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// オンライン操作の非同期処理を行います。
        /// </summary>
        /// <param name="owner">呼出元の親コントロール</param>
        /// <param name="doWork">非同期処理の処理を定義したメソッドへのデリゲート</param>
        /// <param name="SetConnectionReconnected">オンライン操作 本操作処理を定義したメソッドへのデリゲート</param>
        /// <param name="caption">進捗状況表示画面のキャプション</param>
        /// <param name="obj">既設定値の編集を行うクラスの参照</param>
        /// <param name="to">非同期処理を行う際に引き渡すデータ</param>
        /// <param name="msg">失敗時メッセージ表示する文言</param>
        /// <returns>true:成功 false:失敗</returns>
        internal static bool AsyncProecess(ContainerControl owner, DoWorkEventHandler doWork, DelegateSetConnectionReconnected SetConnectionReconnected, string caption, ref object obj, ref DataSet to, string msg, ushort connectionID, object cancelMessage = null, byte type = 0)
        {
            // Error handling on, timeout off, cancel button off.
            bool result = AsyncProecess(owner, doWork, SetConnectionReconnected, caption, ref obj, ref to, msg, true, false, false, cancelMessage, connectionID, type);
            return result;
        }

        /// <summary>
        /// オンライン操作の非同期処理を行います。
        /// </summary>
        /// <param name="owner">呼出元の親コントロール</param>
        /// <param name="doWork">非同期処理の処理を定義したメソッドへのデリゲート</param>
        /// <param name="SetConnectionReconnected">オンライン操作 本操作処理を定義したメソッドへのデリゲート</param>
        /// <param name="caption">進捗状況表示画面のキャプション</param>
        /// <param name="obj">既設定値の編集を行うクラスの参照</param>
        /// <param name="to">非同期処理を行う際に引き渡すデータ</param>
        /// <param name="msg">失敗時メッセージ表示する文言</param>
        /// <returns>true:成功 false:失敗</returns>
        internal static bool AsyncProecessWithTimeout(ContainerControl owner, DoWorkEventHandler doWork, DelegateSetConnectionReconnected SetConnectionReconnected, string caption, ref object obj, ref DataSet to, string msg, ushort connectionID, object cancelMessage = null, byte type = 0)
        {
            // Same as the plain variant but with the progress form's timeout enabled, so the
            // timeout branch of AsyncProecess can occur.
            bool result = AsyncProecess(owner, doWork, SetConnectionReconnected, caption, ref obj, ref to, msg, true, true, false, cancelMessage, connectionID, type);
            return result;
        }

        /// <summary>
        /// オンライン操作の非同期処理を行います。
        /// </summary>
        /// <param name="owner">呼出元の親コントロール</param>
        /// <param name="doWork">非同期処理の処理を定義したメソッドへのデリゲート</param>
        /// <param name="SetConnectionReconnected">オンライン操作 本操作処理を定義したメソッドへのデリゲート</param>
        /// <param name="caption">進捗状況表示画面のキャプション</param>
        /// <param name="obj">既設定値の編集を行うクラスの参照</param>
        /// <param name="to">非同期処理を行う際に引き渡すデータ</param>
        /// <param name="msg">失敗時メッセージ表示する文言</param>
        /// <param name="cancelObj">ユニットアクセス中断時に処理を行う際に引き渡すデータ</param>
        /// <returns>true:成功 false:失敗</returns>
        internal static bool AsyncProecessWithCancel(ContainerControl owner, DoWorkEventHandler doWork, DelegateSetConnectionReconnected SetConnectionReconnected, string caption, ref object obj, ref DataSet to, string msg, object cancelObj, ushort connectionID, byte type = 0)
        {
            // Timeout stays off. cancelObj must follow the three-item layout that AsyncProecess
            // reads when the cancel button is shown.
            bool result = AsyncProecess(owner, doWork, SetConnectionReconnected, caption, ref obj, ref to, msg, true, false, true, cancelObj, connectionID, type);
            return result;
        }

        /// <summary>
        /// ユニットアクセス中断の処理を行います。
        /// </summary>
        /// <param name="owner">親コントロール(進捗状況表示ダイアログの親コントロール)</param>
        /// <returns>ture:成功 false:失敗</returns>
        private static bool CancelAsyncProcess(ContainerControl owner)
        {
            // The handler is given the progress form itself as owner. Its CancelObject supplies
            // the confirmation text, and a null, non-string or empty value falls back to the
            // default cancel message.
            UserInterfaceLayer.Common.ProgressForm progressForm = owner as UserInterfaceLayer.Common.ProgressForm;

            string cancelText = string.Empty;

            if (progressForm != null)
            {
                cancelText = progressForm.CancelObject as string;
            }

            if (string.IsNullOrEmpty(cancelText))
            {
                cancelText = Properties.Messages.ProgressForm_CancelAsync;
            }

            bool result = false;
            // The second button, Cancel, is the default, so pressing Enter keeps the operation
            // running.
            DialogResult dialogResult = Common.MessageHelper.ShowConfirm(
                owner,
                cancelText,
                MessageBoxButtons.OKCancel,
                MessageBoxDefaultButton.Button2);

            // Only on OK is unit access aborted and the progress caption switched to
            // CancelCaption. The method returns true only here, and false when the user declines.
            if (DialogResult.OK == dialogResult)
            {
                DataSet cancelResultDataSet = new DataSet();
                BusinessLogicLayer.BLInterface.UnitDiagnosisFormIF.AbortUnitAccess(out cancelResultDataSet);

                progressForm.Caption = progressForm.CancelCaption;

                result = true;
            }

            return result;
        }
    }

    /// <summary>
    /// ユニット操作の種類（メッセージの検出元の種類）
    /// </summary>
    internal enum NumUnitOpe : byte
    {
        /// <summary>ユニットからの読出し</summary>
        UNIT_FILE_READ = 0x11,
    }
}
