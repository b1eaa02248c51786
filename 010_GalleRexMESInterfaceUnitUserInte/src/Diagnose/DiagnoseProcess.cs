/*
 * Runs a business-layer call behind a progress dialog for the diagnosis screens, then sends the
 * outcome to shared success or failure handling. A caller fills an AsyncProcessControl with the
 * call delegate, page, messages and optional callbacks. AsyncProecess hands that control to
 * ProgressForm, whose DoWork handler runs the delegate and packs an AsyncProcessResult. Success
 * marks the page as loaded and runs the success callback. Failure merges the ERROR_INFO table,
 * picks a message and follow-up from the data-access message flags, and may disconnect or open
 * connection settings. The control's doNextPrrocess and doReconnectAndUpdateProject flags are what
 * the caller reads afterwards, and ErrorInfo holds the DataSet helpers for the ERROR_INFO table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// 他画面で使用されているBLとのインタフェースを非同期実行するためのクラス
    /// </summary>
    internal class AsyncProcessControl
    {
        #region プロパティ

        /// <summary>
        /// プロパティ : 非同期後の通信成否に関わらず次処理を行うか
        /// </summary>
        internal bool doNextPrrocess { get; set; }

        /// <summary>
        /// プロパティ : 通信失敗時、再接続実施・プロジェクト更新を行うか
        /// </summary>
        internal bool doReconnectAndUpdateProject { get; set; }

        /// <summary>
        /// プロパティ : 実処理用 BLインターフェース
        /// </summary>
        internal BLInterfaceCall blIf { get; set; }

        // ---------- ---------- ---------- ----------

        /// <summary>
        /// プロパティ : 結果保存用 DataSet
        /// </summary>
        internal DataSet ds { get; set; }

        // --- --- --- --- --- ---

        /// <summary>
        /// プロパティ : メッセージ表示用キャプション文字列
        /// </summary>
        internal string caption { get; set; }

        /// <summary>
        /// プロパティ : 通信失敗時の規定メッセージ
        /// </summary>
        internal string failedDefaultMessage { get; set; }

        // --- --- --- --- --- ---

        /// <summary>
        /// プロパティ : 非同期処理失敗時の通信後実行メソッド
        /// </summary>
        internal DelegateAsyncFailureBeforeProcess failureBeforeProcess { get; set; }

        /// <summary>
        /// プロパティ : 非同期処理成功時の通信後実行メソッド : 実処理用
        /// </summary>
        internal DelegateAsyncSuccessAfterProcess successAfterProcess { get; set; }

        /// <summary>
        /// プロパティ : 非同期処理失敗時の通信後実行メソッド
        /// </summary>
        internal DelegateAsyncFailureAfterProcess failureAfterProcess { get; set; }

        // --- --- --- --- --- ---

        /// <summary>
        /// プロパティ : 共通用パラメータ
        /// </summary>
        internal object obj { get; set; }

        /// <summary>
        /// プロパティ : 呼出し元画面の親コントロール
        /// </summary>
        internal DiagnosePage page { get; set; }

        /// <summary>
        /// プロパティ : 画面の親コントロール等
        /// </summary>
        internal ContainerControl owner { get; set; }

        /// <summary>
        /// プロパティ : 切断確認
        /// </summary>
        internal bool disconnectFlag { get; set; }

        /// <summary>
        /// プロパティ : モニター取得が原因の通信失敗判定フラグ
        /// </summary>
        internal bool isCausedByMonitor { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// doNextPrrocess starts true. Each completion handler in DiagnoseProcess (success, offline
        /// failure, online failure) sets it to false before choosing a branch, so this default only
        /// survives when no handler runs.
        /// </summary>
        internal AsyncProcessControl()
        {
            // 通信失敗時、次処理を行うように初期化
            doNextPrrocess = true;
            // オンライン接続のみで使用する値
            doReconnectAndUpdateProject = false;

            // Starts non-null. AsyncProecess replaces it with a copy of the call's result before
            // any completion handler reads it.
            ds = new DataSet();
        }

        #endregion
    }

    /// <summary>
    /// Carries the worker's outcome from AsyncProcess_DoWork back through the progress form's
    /// Result. control is the same instance that was passed in as the worker argument, and
    /// MonitorProcess_RunWorkerCompleted relies on that to reach the page.
    /// </summary>
    internal class AsyncProcessResult
    {
        internal AsyncProcessControl control { get; set; }

        /// <summary>
        /// Return value of the blIf delegate; it alone chooses between the success and failure
        /// handlers.
        /// </summary>
        internal bool success { get; set; }

        /// <summary>
        /// DataSet the blIf delegate assigned through its out parameter; the failure handlers read
        /// the data-access message from it.
        /// </summary>
        internal DataSet ds { get; set; }

        internal object obj { get; set; }
    }

    /// <summary>
    /// 画面の通信後処理を行うためのクラス
    /// </summary>
    internal class DiagnoseProcess
    {
        #region 非同期実行

        /// <summary>
        /// ・非同期実行
        /// ・完了後の分岐処理（成功時）
        /// ・完了後の分岐処理（失敗時・オフライン共通）
        /// </summary>
        /// <param name="e">画面情報</param>
        /// <returns>処理結果</returns>
        internal static bool AsyncProecess(ref AsyncProcessControl e, bool isOnline = false)
        {
            // AsyncProcessResult は using()しない（最後の e を更新するのに利用するため）
            AsyncProcessResult o = new AsyncProcessResult();

            // 非同期実行
            using (ProgressForm f = new ProgressForm())
            {
                f.Text = Resources.BaseForm_Text;
                f.Caption = e.caption;
                // The control itself becomes the worker argument, so the blIf delegate receives
                // this same instance and any field it sets is visible here after the dialog
                // closes.
                f.Argument = e;
                f.DoWork += new System.ComponentModel.DoWorkEventHandler(AsyncProcess_DoWork);

                // The dialog's parent is e.owner when set, otherwise the page. The failure
                // handlers resolve their message-box parent the same way.
                ContainerControl owner = e.page;
                if (e.owner != null)
                {
                    owner = e.owner;
                }
                // f.Result is read as soon as this call returns.
                f.ShowDialogEx(owner);

                o = f.Result as AsyncProcessResult;
                // e.ds gets a copy, so the failure handlers can merge ERROR_INFO into e.ds while
                // o.ds, passed to them as ds, stays as the call returned it. On success,
                // AsyncProcess_CompleteSuccess then replaces the copy with o.ds itself.
                e.ds = o.ds.Copy();
            }

            bool ret = false;

            if (o.success)
            {
                // 成功時
                AsyncProcess_CompleteSuccess(ref e, o.ds);
                ret = true;
            }
            else
            {
                // Only callers passing isOnline true get the online handler, which never calls
                // Disconnect or opens the connection-settings dialog.
                if (isOnline)
                {
                    AsyncProcess_CompleteFailureOnline(ref e, o.ds);
                }
                else
                {
                    AsyncProcess_CompleteFailure(ref e, o.ds);
                }
                ret = false;
            }

            // True only when blIf reported success; after a failure the flags left on e tell the
            // caller what to do next.
            return ret;
        }

        // --- --- --- --- --- ---

        /// <summary>
        /// ・非同期実行
        /// ・完了後の分岐処理（成功時）
        /// ・完了後の分岐処理（失敗時・オフライン共通）
        /// </summary>
        /// <param name="e">再接続し通信成功した場合の更新用画面情報</param>
        /// <param name="f">最終画面情報（失敗した場合のみ変更）</param>
        /// <returns>処理結果</returns>
        internal static bool AsyncProecess(ref AsyncProcessControl e, AsyncProcessControl f)
        {
            // This overload always takes the offline path, since isOnline keeps its default of
            // false. AsyncProcess_CompleteSuccess always clears doReconnectAndUpdateProject, so
            // the swap to f happens only when a failure branch or failure callback set it, for
            // example after the user confirms a project mismatch.
            bool ret = false;

            // 非同期実行＋通信結果の分岐処理
            ret = AsyncProecess(ref e);

            // 再接続して通信成功、プロジェクト更新時のみ
            if (e.doReconnectAndUpdateProject)
            {
                // 再接続して通信成功し
                // プロジェクト更新される前の画面情報では旧接続形態での呼出し元に戻ってしまうため
                // 最終的な変更後の画面情報を用いて戻る
                e = f;
            }

            // After a swap, the caller's variable refers to f, so flags the handlers set on the
            // original control, such as doNextPrrocess, are no longer reachable through it.
            return ret;
        }

        // --- --- --- --- --- --- --- --- --- --- --- ---

        /// <summary>
        /// 非同期処理実行
        /// </summary>
        /// <param name="sender">非同期処理オブジェクト</param>
        /// <param name="e">非同期画面情報</param>
        internal static void AsyncProcess_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Nothing here touches the UI; page updates and message boxes happen in the completion
            // handlers once the result is back.
            AsyncProcessControl control = e.Argument as AsyncProcessControl;

            DataSet ds = new DataSet();
            // The delegate receives the control itself and fills ds through its out parameter, so
            // the empty DataSet created above is replaced by whatever the delegate assigns.
            bool success = control.blIf(control, out ds);

            // Putting control into the result lets a RunWorkerCompleted handler, such as the
            // monitor one below, reach the page with no other state.
            e.Result = new AsyncProcessResult { control = control, success = success, ds = ds };
        }

        // --- --- --- --- --- ---

        /// <summary>
        /// アラーム/エラー履歴＠モニター専用 ProgressForm_RunWorkerCompleted
        /// </summary>
        /// <param name="sender">非同期処理オブジェクト</param>
        /// <param name="e">非同期処理実行結果</param>
        internal static void MonitorProcess_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // e.Result is expected to be the AsyncProcessResult built by AsyncProcess_DoWork.
            AsyncProcessResult forDoExtract = e.Result as AsyncProcessResult;
            AsyncProcessControl forRunWorkerCompleted = forDoExtract.control;

            // Success only refreshes the view. Unlike AsyncProecess, this path does not run
            // AsyncProcess_CompleteSuccess, so the page's load flags and successAfterProcess are
            // untouched.
            if (forDoExtract.success)
            {
                // 成功時
                forRunWorkerCompleted.page.SetView(forDoExtract.ds);
                return;
            }

            // Monitoring stops before any failure dialog is shown, then the offline failure
            // handling runs on the same control.
            forRunWorkerCompleted.page.MonitorStop(true);

            // 失敗時、前回分を残す場合は forRunWorkerCompleted.doNextPrrocess = false を設定しておく
            AsyncProcess_CompleteFailure(ref forRunWorkerCompleted, forDoExtract.ds);

            // AsyncProcess_CompleteFailure clears doNextPrrocess first. Monitoring restarts only
            // if a branch sets the flag again (connection settings confirmed, project mismatch
            // confirmed, history retry) or a failure callback sets it. The SD-card and generic
            // branches leave monitoring stopped.
            if (forRunWorkerCompleted.doNextPrrocess)
            {
                // モニター再開
                forRunWorkerCompleted.page.MonitorStart();
            }
        }

        #endregion

        #region 通信結果の分岐処理

        /// <summary>
        /// 完了後の分岐処理（成功時）
        /// </summary>
        /// <param name="e">画面情報</param>
        /// <param name="ds">実行結果</param>
        internal static void AsyncProcess_CompleteSuccess(ref AsyncProcessControl e, DataSet ds)
        {
            // ---------- ---------- ---------- ----------

            // 結果保存用 AsyncProcessControl.ds を更新する
            e.ds = ds;

            // ---------- ---------- ---------- ----------

            // AsyncProcessControl.doNextPrrocess は
            // 成功時、ユーザーによる各画面内の次処理指示を行わない
            // 失敗時、各画面内の次処理指示を行うように動作させる
            // 失敗時、前回分を残す場合は AsyncProcessControl.doNextPrrocess = false; を設定しておく
            e.doNextPrrocess = false;

            // ---------- ---------- ---------- ----------

            if (!e.disconnectFlag)
            {
                // 通信中・画面読込中としない
                e.page.IsSuccessLoadData = true;
                // 初回読込（未通信）としない
                e.page.IsFirstDiagnoseConnection = false;
            }
            else
            {
                // 切断要求で切断を行った場合、切断フラグのリセット
                e.disconnectFlag = false;
            }

            // ---------- ---------- ---------- ----------

            // オンライン接続のみで使用する値
            // 再接続して通信成功し、プロジェクト更新としない
            e.doReconnectAndUpdateProject = false;

            // ---------- ---------- ---------- ----------

            if (e.successAfterProcess != null)
            {
                // 実行結果表示措置
                e.successAfterProcess(e);
            }
        }

        /// <summary>
        /// 完了後の分岐処理（失敗時）
        /// </summary>
        /// <param name="e">画面情報</param>
        /// <param name="ds">実行結果</param>
        internal static void AsyncProcess_CompleteFailure(ref AsyncProcessControl e, DataSet ds)
        {
            // Message boxes and dialogs in this handler use e.owner when set, otherwise the page.
            ContainerControl owner = e.page;
            if (e.owner != null)
            {
                owner = e.owner;
            }

            // --------------------------------------------------

            // ProgressForm @ CommonLayer 側では ds はエラー情報のみ
            // DataSet e.ds は ProgressForm 後に ds で上書きされているため、
            // ds と e.ds を結合し e.ds（DataSet / AsyncProcessControl）を作成する
            ErrorInfo.Replace(ds, e.ds);

            // --------------------------------------------------

            // 通信中・画面読込中としない
            e.page.IsSuccessLoadData = false;

            // --------------------------------------------------

            // AsyncProcessControl.doNextPrrocess は
            // 成功時、ユーザーによる各画面内の次処理指示を行わない
            // 失敗時、各画面内の次処理指示を行うように動作させる
            // 失敗時、前回分を残す場合は AsyncProcessControl.doNextPrrocess = false; を設定しておく
            e.doNextPrrocess = false;

            // --------------------------------------------------

            // オンライン接続のみで使用する値
            // 再接続して通信成功し、プロジェクト更新としない
            e.doReconnectAndUpdateProject = false;

            // --------------------------------------------------

            if (e.failureBeforeProcess != null)
            {
                //  before process.
                bool isReturn = e.failureBeforeProcess(ref e, ds);
                // A true return from failureBeforeProcess ends handling here: no message, no
                // branch and no failureAfterProcess. The flags stay as cleared above unless the
                // callback changed them, and because e is passed by ref the callback may even
                // replace the control.
                if (isReturn)
                {
                    return;
                }
            }

            // 次処理＋個別エラーメッセージの指定

            string message;

            // The first matching flag wins, checked in this order: authentication, connection
            // failure, project mismatch, SD-card formatting, history retry. Anything else,
            // including a null message, falls to the generic branch.
            DataAccessLayerMessage dalMessage = DataAccessLayerMessage.GetMessage(ds);
            if (dalMessage != null && dalMessage.IsUnitNothingAuthentication)
            {
                message = Messages.OnlineCommon_Nothing_Authentication;
                MessageHelper.ShowInformation(owner, message);
                OnlineCommon.NoAuthenticationConnectionSettingForm(e.page.ConnectionID);

                // その後、接続設定画面を表示
                bool dialogResult = OnlineCommon.ShowConnectionSetting(owner, true);
                // Only a confirmed connection-settings dialog asks the caller to reconnect and
                // continue; a cancelled one leaves both flags false.
                if (dialogResult)
                {
                    e.doReconnectAndUpdateProject = true;
                    e.doNextPrrocess = true;
                }
            }
            else if (dalMessage != null && dalMessage.IsConnectionFailed)
            {
                message = Messages.DiagnoseCommon_GetData_Failure;
                MessageHelper.ShowError(owner, ds, message);

                // result starts at OK, so while the page is still on its first connection the
                // reload confirmation is skipped and the code goes straight to disconnect and
                // settings. Later failures ask first, and Cancel leaves both flags false.
                DialogResult result = DialogResult.OK;
                if (!e.page.IsFirstDiagnoseConnection)
                {
                    message = Messages.DiagnoseCommon_Reload_ConnectionFailed;
                    result = MessageHelper.ShowConfirm(owner, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1);
                }
                if (DialogResult.OK == result)
                {
                    // Disconnect runs a nested AsyncProecess with the cancel call before the
                    // settings dialog opens. It works on its own control, so this e's fields are
                    // not changed by it.
                    Disconnect(e.page, owner);
                    bool dialogResult = OnlineCommon.ShowConnectionSetting(owner, true);
                    if (dialogResult)
                    {
                        e.doReconnectAndUpdateProject = true;
                        e.doNextPrrocess = true;
                    }
                }
            }
            else if (dalMessage != null && dalMessage.IsMismatchProject)
            {
                message = Messages.DiagnoseCommon_Reload_MismatchProject;
                // A project mismatch does not open connection settings. On OK it disconnects and
                // directly asks the caller to reconnect and update the project.
                DialogResult result = MessageHelper.ShowConfirm(owner, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1);
                if (DialogResult.OK == result)
                {
                    Disconnect(e.page, owner);
                    e.doReconnectAndUpdateProject = true;
                    e.doNextPrrocess = true;
                }
            }
            else if (dalMessage != null && dalMessage.IsSDCardFormatting)
            {
                message = Messages.DiagnoseCommon_GetData_Failure;
                if (!string.IsNullOrEmpty(e.failedDefaultMessage))
                {
                    message = e.failedDefaultMessage;
                }

                // count is 1 when the failure came from monitor polling and 0 otherwise; it is
                // passed to ShowError alongside ds.
                int count = 0;
                if (e.isCausedByMonitor)
                {
                    count = 1;
                }
                MessageHelper.ShowError(owner, ds, count, message);

                // SD カードフォーマット中の失敗時、次処理は行わない
                e.doNextPrrocess = false;
            }
            else if (dalMessage != null && dalMessage.IsRetryGetHistory)
            {
                // A history retry shows no message. It disconnects and sets only doNextPrrocess,
                // leaving doReconnectAndUpdateProject false.
                Disconnect(e.page, owner);

                e.doNextPrrocess = true;
            }
            else
            {
                // When failedDefaultMessage is non-empty, it replaces the generic text for both
                // the information box and the error box below.
                message = Messages.DiagnoseCommon_GetData_Failure;
                if (!string.IsNullOrEmpty(e.failedDefaultMessage))
                {
                    message = e.failedDefaultMessage;
                }
                // MessageHelper.IsInformation decides from ds whether the failure is shown as
                // information or as an error; either way no next step is requested.
                if (MessageHelper.IsInformation(ds))
                {
                    MessageHelper.ShowInformation(owner, ds, message);
                }
                else
                {
                    MessageHelper.ShowError(owner, ds, message);
                }
                e.doNextPrrocess = false;
            }

            // --------------------------------------------------

            if (e.failureAfterProcess != null)
            {
                // after process.
                e.failureAfterProcess(e);
            }
        }

        /// <summary>
        /// オンライン画面：完了後の分岐処理（失敗時）
        /// </summary>
        /// <param name="e">画面情報</param>
        /// <param name="ds">実行結果</param>
        internal static void AsyncProcess_CompleteFailureOnline(ref AsyncProcessControl e, DataSet ds)
        {
            // Same opening as the offline handler, except that doReconnectAndUpdateProject is not
            // cleared. A value already true on entry therefore survives branches that do not set
            // it.
            ContainerControl owner = e.page;
            if (e.owner != null)
            {
                owner = e.owner;
            }

            // --------------------------------------------------

            // ProgressForm @ CommonLayer 側では ds はエラー情報のみ
            // DataSet e.ds は ProgressForm 後に ds で上書きされているため、
            // ds と e.ds を結合し e.ds（DataSet / AsyncProcessControl）を作成する
            ErrorInfo.Replace(ds, e.ds);

            // --------------------------------------------------

            // 通信中・画面読込中としない
            e.page.IsSuccessLoadData = false;

            // --------------------------------------------------

            // AsyncProcessControl.doNextPrrocess は
            // 成功時、ユーザーによる各画面内の次処理指示を行わない
            // 失敗時、各画面内の次処理指示を行うように動作させる
            // 失敗時、前回分を残す場合は AsyncProcessControl.doNextPrrocess = false; を設定しておく
            e.doNextPrrocess = false;

            // --------------------------------------------------

            if (e.failureBeforeProcess != null)
            {
                //  before process.
                bool isReturn = e.failureBeforeProcess(ref e, ds);
                // As offline, a true return skips the message branches and failureAfterProcess.
                if (isReturn)
                {
                    return;
                }
            }

            // 次処理＋個別エラーメッセージの指定

            string message;

            // Only authentication and connection failure get their own branches here. Mismatch,
            // SD-card and history-retry messages fall into the generic error branch, which also
            // skips the MessageHelper.IsInformation check.
            DataAccessLayerMessage dalMessage = DataAccessLayerMessage.GetMessage(ds);
            if (dalMessage != null && dalMessage.IsUnitNothingAuthentication)
            {
                // @"Authentication failed in CPU-Module. Change the Connection Settings, and connect again."
                message = Messages.OnlineCommon_Nothing_Authentication;
                MessageHelper.ShowInformation(owner, message);
                OnlineCommon.NoAuthenticationConnectionSettingForm(e.page.ConnectionID);

                // オンライン画面では何もしない（接続設定画面も呼出さない）
                e.doReconnectAndUpdateProject = true;
                // Both flags are set after the information message alone, with no
                // connection-settings dialog in between.
                e.doNextPrrocess = true;
            }
            else if (dalMessage != null && dalMessage.IsConnectionFailed)
            {
                message = Messages.DiagnoseCommon_GetData_Failure;
                MessageHelper.ShowError(owner, ds, message);

                // Unlike the offline handler, a connection failure neither disconnects nor
                // prompts; it shows the error and requests the next step through doNextPrrocess.
                e.doNextPrrocess = true;
            }
            else
            {
                message = Messages.DiagnoseCommon_GetData_Failure;
                if (!string.IsNullOrEmpty(e.failedDefaultMessage))
                {
                    message = e.failedDefaultMessage;
                }
                MessageHelper.ShowError(owner, ds, message);
                e.doNextPrrocess = false;
            }

            // --------------------------------------------------

            if (e.failureAfterProcess != null)
            {
                // after process.
                e.failureAfterProcess(e);
            }
        }

        // --- --- --- --- --- --- --- --- --- --- --- ---

        /// <summary>
        /// 切断処理用の AsyncProecess 呼出し
        /// </summary>
        /// <param name="page">画面のページコントロール</param>
        /// <param name="owner">画面のコンテナコントロール</param>
        internal static void Disconnect(DiagnosePage page, ContainerControl owner)
        {
            // A fresh control whose call is the unit cancel. No callbacks or failedDefaultMessage
            // are set, so only the shared handling applies.
            AsyncProcessControl e = new AsyncProcessControl()
            {
                page = page,
                owner = owner,
                caption = Messages.DiagnoseCommon_Disconnecting,
                blIf = BLInterfaceCall_Cancel,
            };
            // disconnectFlag makes AsyncProcess_CompleteSuccess leave the page's load flags alone
            // and just reset the flag. A failed cancel instead goes through the offline failure
            // handler with its dialogs.
            e.disconnectFlag = true;
            // The boolean result is discarded, so callers of Disconnect cannot tell whether the
            // cancel succeeded.
            AsyncProecess(ref e);
        }

        /// <summary>
        /// Cancel 用の BLInterface 呼出しメソッド
        /// </summary>
        /// <param name="e">画面情報</param>
        /// <param name="ds">実行結果</param>
        /// <returns>処理結果</returns>
        private static bool BLInterfaceCall_Cancel(AsyncProcessControl e, out DataSet ds)
        {
            // Cancel returns only a bool, so ds stays an empty DataSet and a failed cancel carries
            // no ERROR_INFO table to merge.
            ds = new DataSet();
            return UnitDiagnosisFormIF.Cancel();
        }

        #endregion
    }

    /// <summary>
    /// エラー情報を整理するためのクラス
    /// </summary>
    internal class ErrorInfo
    {
        /// <summary>
        /// DataSet from の ErrorInfo を DataSet to に移し替えて返す
        /// </summary>
        /// <param name="from">移行元 DataSet</param>
        /// <param name="to">移行先 DataSet</param>
        public static void Replace(DataSet from, DataSet to)
        {
            if (to == null)
            {
                to = new DataSet();
            }

            // to.ErrorInfo が存在すれば削除
            if (IsContainsErrorInfo(to))
            {
                // An existing populated ERROR_INFO is dropped first, so afterwards to holds from's
                // error table, or no populated one if from had none. Example: from has 2 error
                // rows and to has 1, so to ends with a copy of from's 2 rows.
                to.Tables.Remove("ERROR_INFO");
            }

            // from.ErrorInfo が存在すれば to に結合
            if (IsContainsErrorInfo(from))
            {
                // A copy is added rather than the table itself, because a DataTable can belong to
                // only one DataSet at a time.
                to.Tables.Add(from.Tables["ERROR_INFO"].Copy());
            }
        }

        /// <summary>
        /// ITとの接続に失敗しているか判定
        /// </summary>
        /// <param name="es">エラーステータス</param>
        /// <returns>判定</returns>
        public static bool IsConnectionFailed(DataSet es)
        {
            // Stays false when no data-access message can be read from es; otherwise it mirrors
            // the message's connection-failed flag.
            bool ret = false;

            DataAccessLayerMessage m = DataAccessLayerMessage.GetMessage(es);
            // @"Could not connect a windows process. Could not establish a socket connection. Cannot open communication data DLL."
            if (m != null && m.IsConnectionFailed)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// DataSet がエラー情報を含むかどうか
        /// </summary>
        /// <param name="es">エラー情報を含有する DataSet</param>
        /// <returns>エラー情報を含むかどうか</returns>
        public static bool IsContainsErrorInfo(DataSet es)
        {
            if (es != null)
            {
                // The name lookup gives null when no such table exists. A table that exists but
                // has no rows also counts as no error information.
                DataTable et = es.Tables["ERROR_INFO"];
                if (et != null && 0 < et.Rows.Count)
                {
                    // ERROR_INFO テーブルあり
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// CPU認証失敗で実行されたか判定
        /// </summary>
        /// <param name="es">エラーステータス</param>
        /// <returns>判定</returns>
        public static bool IsUnitNothingAuthentication(DataSet es)
        {
            // Stays false when no data-access message can be read from es; otherwise it mirrors
            // the message's authentication-failure flag.
            bool ret = false;

            DataAccessLayerMessage m = DataAccessLayerMessage.GetMessage(es);
            // @"Authentication failed in CPU-Module. Change the Connection Settings, and connect again."
            if (m != null && m.IsUnitNothingAuthentication)
            {
                ret = true;
            }

            return ret;
        }
    }

}
