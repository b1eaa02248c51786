/*
 * A WinForms diagnosis page that shows a unit's operating state, SD card state, error state and
 * list of current errors, and sends Restart, Stop and ErrorClear commands after a confirmation
 * dialog. Every unit call goes through an AsyncProcessControl that is handed to DiagnoseProcess.
 * On a successful state fetch, AsyncSuccessProcess_GetUnitStateData stores the DataSet in
 * m_dataSet, and SetView then copies it into the labels, the shared DiagnoseInfomation object and
 * the child error grid. A MonitorAssist repeats the same state query while monitoring is on. The
 * inherited m_monitorStatus flag decides the monitor button text, the ErrorClear enablement and
 * whether monitoring resumes when the page is entered.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// ユニット診断の現エラー情報を表示するクラスです。
    /// </summary>
    public class DiagnoseNowErrorControl : DiagnosePage
    {
        /// <summary>
        /// ユニット情報を格納するプロパティ
        /// </summary>
        public DiagnoseInformation DiagnoseInfomation { get; set; }

        /// <summary>
        /// 実行履歴、動作詳細ログのいずれかを表示するコンボボックスの選択状態を取得します。
        /// </summary>
        public DiagnoseCommon.ShowDetailLog ShowDetailLog { get; set; }

        /// <summary>
        /// データ取得用のデータセット
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// ユニット状態を表すプロパティ
        /// </summary>
        private ushort m_unitStatus = 2;

        /// <summary>
        /// Error状態を表すプロパティ
        /// </summary>
        private ushort m_errorStatus;

        /// <summary>
        /// ユニット情報表示領域の更新処理へのデリゲート
        /// </summary>
        /// <remarks>
        /// ユニット情報表示領域の更新処理を呼び出す場合は、
        /// 当デリゲートまたはメソッドDoUpdateUnitInfoを使用します。
        /// </remarks>
        public DiagnoseCommon.UpdateUnitInfo UpdateUnitInfo;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls created and positioned in InitializeComponent, which also wires the Click
        /// handlers of all five buttons; m_stopMonitorButton is left invisible there.
        /// </summary>
        private System.Windows.Forms.Label m_actionStateDisplay;
        private System.Windows.Forms.Label m_errorStateDisplay;
        private System.Windows.Forms.Button m_restartButton;
        private System.Windows.Forms.Button m_errorClearButton;
        private System.Windows.Forms.Label m_monitorState;
        private System.Windows.Forms.Button m_stopMonitorButton;
        private System.Windows.Forms.Button m_startMonitorButton;
        private System.Windows.Forms.Button m_stopButton;
        /// <summary>
        /// Child grid that receives the whole DataSet in SetView and is emptied by ClearErrorInfo
        /// after a successful error clear.
        /// </summary>
        private DiagnoseErrorInfoControl m_diagnoseErrorInfoControl;
        private System.Windows.Forms.Label m_SDCardStateDisplay;
        private GroupTitleLabel m_errorInfoTitle;
        private GroupTitleLabel m_unitControlTitle;
        private GroupTitleLabel m_sdCardStateTitle;

        /// <summary>
        /// 現エラー情報用コンストラクタ
        /// </summary>
        public DiagnoseNowErrorControl()
        {
            // InitializeComponent must run first because Initialize writes to labels and to the
            // child control that it creates; reversing the two calls would throw
            // NullReferenceException.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        private void Initialize()
        {
            // MonitorAssistの設定
            m_monitorAssist = new MonitorAssist(this);
            // Only blIf is set for the monitor, with no successAfterProcess, so how each monitor
            // result is handled is left to the RunWorkerCompleted handler wired below.
            AsyncProcessControl apc = new AsyncProcessControl()
            {
                page = this,
                caption = Messages.MonitorAssist_MonitorStart_Executing,
                blIf = BLInterfaceCall_GetUnitStateData,
            };
            m_monitorAssist.Argument = apc;

            // Both handlers are shared static methods of DiagnoseProcess, so everything specific
            // to this page travels in the Argument assigned above, which must therefore be set
            // before the monitor is started.
            m_monitorAssist.DoWork += new DoWorkEventHandler(DiagnoseProcess.AsyncProcess_DoWork);
            m_monitorAssist.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(DiagnoseProcess.MonitorProcess_RunWorkerCompleted);

            // ユニット状態・エラー状態・モニタ状態のクリア
            m_errorStateDisplay.Text = string.Empty;
            // The designer texts are blanked until the first data arrives; m_SDCardStateDisplay is
            // not cleared here and shows its designer text until SetView fills it.
            m_actionStateDisplay.Text = string.Empty;
            m_monitorState.Text = string.Empty;

            // 動作詳細履歴を設定する。
            m_diagnoseErrorInfoControl.ShowDetailLog = DiagnoseCommon.ShowDetailLog.ActionLog;
        }

        #region 共通処理
        /// <summary>
        /// リソースファイルから各コントロールの表示文字列とフォントを読み込みます。
        /// </summary>
        public override void LoadResource()
        {
            // The resource manager of this assembly's Properties.Resources supplies the localized
            // strings.
            global::System.Resources.ResourceManager resMan
                = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;

            // Reapplies the text of every control from resources, which would also reset the
            // monitor button and label, so SetViewMonitor runs afterwards to match them to
            // m_monitorStatus again.
            ResourceHelper.LoadResource(resMan, this);

            SetViewMonitor();
        }

        /// <summary>
        /// ページ選択によるこのページへの遷移時に行う処理です。
        /// </summary>
        /// <param name="pageData">他ページから引き継がれるデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // No page data is passed on to the child control.
            m_diagnoseErrorInfoControl.EnterPage(null);

            SetViewMonitor();
            // Dropping the previous DataSet keeps a stale state from a former visit off screen;
            // DataToView then fetches fresh data and blocks until the fetch loop ends.
            m_dataSet = null;

            DataToView();

            // モニタ開始
            if (true == this.IsSuccessLoadData && true == this.m_monitorStatus)
            {
                // Monitoring resumes only when the load succeeded and the monitor was on when the
                // page was last left; CanLeavePage stops it without clearing m_monitorStatus,
                // which is why this check still sees true.
                m_monitorAssist.Start(true);
            }
        }

        /// <summary>
        /// このページからのページ移動の可否を返します。
        /// </summary>
        /// <param name="pageData">次ページから引き継がれるデータ</param>
        /// <returns>ページ移動の可否</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // モニタ停止確認画面で、「モニタ停止」を選択時モニタ停止
            if (this.m_monitorStatus == true)
            {
                // Leaving is never refused, so CanLeavePage always returns true; the monitor is
                // only stopped, with m_monitorStatus passed as the Stop flag, and the flag itself
                // is kept, unlike in MonitorStop.
                this.m_monitorAssist.Stop(true);
            }
            else
            {
                this.m_monitorAssist.Stop(false);
            }

            return true;
        }
        #endregion

        #region 画面更新処理
        //
        // 画面更新処理
        //

        /// <summary>
        /// モニタ状態によって画面の表示内容を変更します。
        /// </summary>
        internal override void SetViewMonitor()
        {
            if (true == m_monitorStatus)
            {
                // The start button doubles as a toggle, so while monitoring it carries the stop
                // text; ClickMonitorStartButton reads the same flag to choose start or stop.
                m_startMonitorButton.Text = Resources.DiagnoseNowErrorControl_m_stopMonitorButton_Text;
                m_monitorState.Text = Resources.DiagnoseNowErrorControl_m_monitorState_Text;
            }
            else
            {
                // When monitoring is off, the button and the state label get their idle texts.
                m_startMonitorButton.Text = Resources.DiagnoseNowErrorControl_m_startMonitorButton_Text;
                m_monitorState.Text = Resources.DiagnoseNowErrorControl_m_monitorState_Text2;
            }
        }

        /// <summary>
        /// 画面情報を直接取得用データセットから更新します。
        /// </summary>
        private void DataToView()
        {
            GetUnitStateData();
        }

        /// <summary>
        /// データを画面に表示します。
        /// </summary>
        private void SetView()
        {
            // m_dataSet is null before the first successful fetch and right after EnterPage, and
            // in that case nothing on screen changes.
            if (null != m_dataSet)
            {
                // DataSetに As 製品情報 が存在する場合

                DataTable dt = m_dataSet.Tables["UNIT_PRODUCT_INFO"];

                // Exactly one row is required, so zero rows or two or more rows leave
                // DiagnoseInfomation untouched. The owner must have set DiagnoseInfomation
                // beforehand, and each (string) cast throws InvalidCastException on a DBNull cell.
                if (null != dt && 1 == dt.Rows.Count)
                {
                    // 製品情報テーブルのデータ作成

                    DataRow dr = dt.Rows[0];
                    DiagnoseInfomation.Number = (string)dr["SERIAL"];                           // ユニット番号
                    DiagnoseInfomation.FirmwareVersion = (string)dr["FW_VERSION"];              // フロント部ファームバージョン
                    DiagnoseInfomation.ProjectName = (string)dr["PRJ_NM"];                      // プロジェクト情報
                    DiagnoseInfomation.UpdateTime = DiagnoseCommon.SetDateTime(
                            dr, "PROJECT_TIME_SEC");                                            // プロジェクト更新時間
                    DiagnoseInfomation.TypeName = (string)dr["TYPE_NM"];                        // プロジェクトタイプ

                    // 製品情報をユニット情報として表示する
                    DoUpdateUnitInfo();
                }

                // DataSetに As ユニット診断 が存在する場合

                dt = m_dataSet.Tables["UNIT_DIAGNOSIS"];

                // The same single-row rule applies here; without a row, the three state labels and
                // the ErrorClear enablement keep their previous values.
                if (null != dt && 1 == dt.Rows.Count)
                {
                    // ユニット診断情報テーブルのデータ作成
                    DataRow dr = dt.Rows[0];

                    // ユニット状態の表示
                    m_actionStateDisplay.Text = DiagnoseCommon.SetUnitStatus(dr, out this.m_unitStatus);
                    // SDカード状態の表示
                    m_SDCardStateDisplay.Text = DiagnoseCommon.SetSDCardStatus(dr, out this.m_unitStatus);
                    // エラー状態の表示
                    m_errorStateDisplay.Text = DiagnoseCommon.MakeErrorStatus(dr, out this.m_errorStatus);

                    // エラー状態によるErrorClearボタンの有効/無効状態の変更
                    this.ChangeEnableErrorClearButton(this.m_errorStatus);
                }

                // 現エラー情報取得テーブルのデータ
                m_diagnoseErrorInfoControl.SetData(m_dataSet);
            }
        }

        /// <summary>
        /// エラーコードM・表示仕様の各読み込みを行った後に実行する設定処理です。
        /// </summary>
        /// <param name="ds">現在のユニットの状態を保持したDataSet</param>
        internal override void SetView(DataSet ds)
        {
            // SetView(DataSet) replaces the stored set before drawing, so passing null clears
            // m_dataSet and leaves the screen unchanged.
            m_dataSet = ds;
            SetView();
        }

        /// <summary>
        /// ユニット情報表示領域の更新処理を行います。
        /// ページと独立したフォームに表示しているユニット情報の反映処理を行います。
        /// </summary>
        protected void DoUpdateUnitInfo()
        {
            // With no delegate registered by the owner, the unit info refresh does nothing.
            if (null != UpdateUnitInfo)
            {
                UpdateUnitInfo(); // ページと独立したフォームに表示しているユニット情報表示領域の反映処理を呼ぶ
            }
        }
        #endregion
        #region モニタ開始・停止
        //
        // モニタ開始・停止
        //

        /// <summary>
        /// モニタ開始コントロールをクリックしたときに呼ばれるイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">発生したイベントのデータ</param>
        private void ClickMonitorStartButton(object sender, EventArgs e)
        {
            // Example: with the monitor off, a click starts it and the button switches to the stop
            // text; the next click calls MonitorStop(false).
            if (false == m_monitorStatus)
            {
                MonitorStart();
            }
            else
            {
                MonitorStop(false);
            }
        }

        /// <summary>
        /// モニタ停止コントロールをクリックしたときに呼ばれるイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">発生したイベントのデータ</param>
        private void ClickMonitorStopButton(object sender, EventArgs e)
        {
            // Handler of the hidden stop button; it stops the monitor without the dialog flag.
            MonitorStop(false);
        }

        /// <summary>
        /// モニタ開始を実行する。
        /// </summary>
        internal override void MonitorStart()
        {
            // 開始処理
            m_monitorStatus = true;
            // The flag is set before ChangeEnableErrorClearButton runs because that method reads
            // it; with m_errorStatus 0, starting the monitor disables ErrorClear.
            m_monitorAssist.Start(false);

            SetViewMonitor();

            ChangeEnableErrorClearButton(m_errorStatus);
        }

        /// <summary>
        /// モニタ停止を実行する。
        /// </summary>
        /// <param name="withDialog">ダイアログの表示フラグ</param>
        internal override void MonitorStop(bool withDialog)
        {
            // 停止処理
            m_monitorStatus = false;
            // Both click paths pass false here, and only the base class or other callers can pass
            // true.
            m_monitorAssist.Stop(withDialog);

            SetViewMonitor();

            ChangeEnableErrorClearButton(m_errorStatus);
        }

        #endregion
        #region コントロールクリックイベントハンドラ
        /// <summary>
        /// Restartコントロールをクリックしたときに呼ばれるイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">発生したイベントのデータ</param>
        private void ClickRestartButton(object sender, EventArgs e)
        {
            string msg;
            // An empty address selects the direct-connection message; any other value, including
            // null, selects the Hub message with the address formatted into it.
            string addr = OnlineCommon.GetIPAddress();
            if (string.Empty == addr)
            {
                // Ethe直接接続
                msg = Messages.DiagnoseNowErrorControl_ConfirmRestart_Direct;
            }
            else
            {
                // Ethe-Hub接続
                msg = string.Format(Messages.DiagnoseNowErrorControl_ConfirmRestart_Hub, addr);
            }
            // Button2 is Cancel, so pressing Enter on the dialog does not confirm the restart.
            DialogResult dres = MessageHelper.ShowConfirm(this,
            msg,
            MessageBoxButtons.OKCancel,
            MessageBoxDefaultButton.Button2);

            if (dres == DialogResult.OK)
            {
                // The bool result of RestartUnit is not used here.
                RestartUnit();
            }
        }

        /// <summary>
        /// Stopコントロールをクリックしたときに呼ばれるイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">発生したイベントのデータ</param>
        private void ClickStopButton(object sender, EventArgs e)
        {
            string msg;
            // The same direct/Hub message choice as for Restart, this time with the stop texts.
            string addr = OnlineCommon.GetIPAddress();
            if (string.Empty == addr)
            {
                // Ethe直接接続
                msg = Messages.DiagnoseNowErrorControl_ConfirmStop_Direct;
            }
            else
            {
                // Ethe-Hub接続
                msg = string.Format(Messages.DiagnoseNowErrorControl_ConfirmStop_Hub, addr);
            }
            // Cancel is again the default button, so only an explicit OK stops the unit.
            DialogResult dres = MessageHelper.ShowConfirm(this,
            msg,
            MessageBoxButtons.OKCancel,
            MessageBoxDefaultButton.Button2);

            if (dres == DialogResult.OK)
            {
                // The result of StopUnit is ignored, as with RestartUnit.
                StopUnit();
            }
        }

        /// <summary>
        /// ErrorClearコントロールをクリックしたときに呼ばれるイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">発生したイベントのデータ</param>
        private void ClickErrorClearButton(object sender, EventArgs e)
        {
            string msg;
            // The same direct/Hub message choice, with the error-clear texts.
            string addr = OnlineCommon.GetIPAddress();
            if (string.Empty == addr)
            {
                // Ethe直接接続
                msg = Messages.DiagnoseNowErrorControl_ConfirmClearError_Direct;
            }
            else
            {
                // Ethe-Hub接続
                msg = string.Format(Messages.DiagnoseNowErrorControl_ConfirmClearError_Hub, addr);
            }
            // Cancel is the default button, and only OK leads on to ClearError.
            DialogResult dres = MessageHelper.ShowConfirm(this,
            msg,
            MessageBoxButtons.OKCancel,
            MessageBoxDefaultButton.Button2);

            if (dres == DialogResult.OK)
            {
                // ClearError is public and can also be called without this confirmation.
                ClearError();
            }
        }
        #endregion
        /// <summary>
        /// エラー情報を初期化する
        /// </summary>
        private void ClearErrorInfo()
        {
            // エラー状態の更新
            m_errorStatus = 0;
            // The status is reset to 0 locally and its text is looked up in ErrorStatus2Resource,
            // so the table must have an entry for index 0.
            m_errorStateDisplay.Text = DiagnoseCommon.ErrorStatus2Resource[m_errorStatus];

            // エラー状態によるErrorClearボタンの有効/無効状態の変更
            ChangeEnableErrorClearButton(this.m_errorStatus);

            // 現エラー情報をクリアする
            m_diagnoseErrorInfoControl.ClearGrid();
        }

        /// <summary>
        /// 「ErrorClear」ボタンの操作可能状態を切り替えます。
        /// </summary>
        /// <param name="errorStatus">Error状態</param>
        private void ChangeEnableErrorClearButton(ushort errorStatus)
        {
            // ErrorClear is disabled only when the monitor is on and the status is 0. Example:
            // monitoring with status 0 disables it, monitoring with status 3 enables it, and with
            // monitoring off it is always enabled, whatever the status.
            if ((true == m_monitorStatus)
             && (errorStatus == 0))
            {
                // 「モニター開始中」＆「エラーなし」では "ErrorClear" ボタンを非活性にする
                m_errorClearButton.Enabled = false;
            }
            else
            {
                m_errorClearButton.Enabled = true;
            }
        }

        #region 非同期処理

        /// <summary>
        /// ユニット状態取得を行う
        /// </summary>
        public void GetUnitStateData()
        {
            // サーバ未接続チェック＆サーバ接続設定ダイアログの表示
            bool showConnDialog = OnlineCommon.ShowConnectionSetting(this, false);
            // Unlike the monitor's control, this one sets successAfterProcess, so a successful
            // fetch stores the DataSet and redraws through SetView.
            AsyncProcessControl apc = new AsyncProcessControl()
            {
                page = this,
                caption = Messages.DiagnoseMainControl_GetUnitStateData_Executing,
                blIf = BLInterfaceCall_GetUnitStateData,
                successAfterProcess = AsyncSuccessProcess_GetUnitStateData,
            };
            // The body runs only while the flag is true: first from ShowConnectionSetting, then
            // from doNextPrrocess as set by AsyncProecess. A false first result skips the fetch
            // and leaves m_dataSet null.
            while (showConnDialog)
            {
                DiagnoseProcess.AsyncProecess(ref apc, false);
                showConnDialog = apc.doNextPrrocess;
            }
        }

        /// <summary>
        /// ユニット状態取得のBL呼び出し
        /// </summary>
        /// <param name="e">非同期プロセス用コントローラ</param>
        /// <param name="ds">取得データセット</param>
        /// <returns>実行結果（TRUE:問題なし/FALSE:問題あり）</returns>
        private bool BLInterfaceCall_GetUnitStateData(AsyncProcessControl e, out DataSet ds)
        {
            // Thin adapter that matches the blIf signature; ConnectionID comes from the base page,
            // and the DataSet is returned through out.
            return UnitDiagnosisFormIF.GetUnitStateData(ConnectionID, out ds);
        }

        /// <summary>
        /// BLでのユニット状態取得正常終了後の処理を行う
        /// </summary>
        /// <param name="e">非同期プロセス用コントローラ</param>
        private void AsyncSuccessProcess_GetUnitStateData(AsyncProcessControl e)
        {
            // データを保存する
            m_dataSet = e.ds;
            // ユニット状態を表示する
            SetView();
        }

        /// <summary>
        /// ユニットの再起動を行う
        /// </summary>
        private bool RestartUnit()
        {
            // The command control carries both success and failure callbacks plus a default
            // failure message. apc2 is built like GetUnitStateData's control, so any run of it
            // ends in AsyncSuccessProcess_GetUnitStateData and redraws the page.
            AsyncProcessControl apc = new AsyncProcessControl()
            {
                page = this,
                caption = Messages.DiagnoseNowErrorControl_RestartUnit_Executing,
                blIf = BLInterfaceCall_SetUnitControlRestart,
                successAfterProcess = AsyncSuccessProcess_SetUnitControlRestart,
                failureAfterProcess = AsyncFailureProcess_SetUnitControlRestart,
                failedDefaultMessage = Messages.DefaultToolErrorMsg_0051
            };
            AsyncProcessControl apc2 = new AsyncProcessControl()
            {
                page = this,
                caption = Messages.DiagnoseMainControl_GetUnitStateData_Executing,
                blIf = BLInterfaceCall_GetUnitStateData,
                successAfterProcess = AsyncSuccessProcess_GetUnitStateData
            };
            // ユニットを再起動する
            bool ret = false;
            // The loop runs at all only if a new AsyncProcessControl starts with doNextPrrocess
            // true; otherwise it is skipped and false is returned. Across retries, ret keeps the
            // result of the last pass.
            while (apc.doNextPrrocess)
            {
                ret = DiagnoseProcess.AsyncProecess(ref apc, apc2);
            }
            return ret;
        }

        /// <summary>
        /// ユニット再起動のBL呼び出し
        /// </summary>
        /// <param name="e">非同期プロセス用コントローラ</param>
        /// <param name="ds">取得データセット</param>
        /// <returns>実行結果（TRUE:問題なし/FALSE:問題あり）</returns>
        private bool BLInterfaceCall_SetUnitControlRestart(AsyncProcessControl e, out DataSet ds)
        {
            // Sends the restart request on the connection held by the base page.
            return UnitDiagnosisFormIF.SetUnitControlReStart(ConnectionID, out ds);
        }

        /// <summary>
        /// ユニット再起動のBLで正常終了後の処理を行います。
        /// </summary>
        /// <param name="e">非同期プロセス用コントローラ</param>
        private void AsyncSuccessProcess_SetUnitControlRestart(AsyncProcessControl e)
        {
            // The action label is set to the started text at once, without waiting for a state
            // re-fetch.
            this.m_actionStateDisplay.Text = Resources.DiagnoseNowErrorControl_UnitStatus_START;

            string msg = Messages.DiagnoseNowErrorControl_RestartUnitFinish;
            MessageHelper.ShowInformation(this, msg);
        }

        /// <summary>
        /// ユニット再起動のBL失敗時の処理を行います
        /// </summary>
        /// <param name="e">非同期プロセス用コントローラ</param>
        private void AsyncFailureProcess_SetUnitControlRestart(AsyncProcessControl e)
        {
            // ユニット再起動を行い、同一ユニット状態の場合は、ユニット状態を変更する。
            DataAccessLayerMessage dataMsg = DataAccessLayerMessage.GetMessage(e.ds);
            // A failure whose message reports IsSameUnitState still shows the started text, while
            // a null message or any other failure leaves the label as it was.
            if (null != dataMsg && true == dataMsg.IsSameUnitState)
            {
                this.m_actionStateDisplay.Text = Resources.DiagnoseNowErrorControl_UnitStatus_START;
            }
        }

        /// <summary>
        /// ユニットを停止処理を行う
        /// </summary>
        private bool StopUnit()
        {
            // The same pattern as RestartUnit, with the stop callbacks and the stop failure
            // message.
            AsyncProcessControl apc = new AsyncProcessControl()
            {
                page = this,
                caption = Messages.DiagnoseNowErrorControl_StopUnit_Executing,
                blIf = BLInterfaceCall_SetUnitControlStop,
                successAfterProcess = AsyncSuccessProcess_SetUnitControlStop,
                failureAfterProcess = AsyncFailureProcess_SetUnitControlStop,
                failedDefaultMessage = Messages.DiagnoseNowErrorControl_StopUnit_Failure
            };
            AsyncProcessControl apc2 = new AsyncProcessControl()
            {
                page = this,
                caption = Messages.DiagnoseMainControl_GetUnitStateData_Executing,
                blIf = BLInterfaceCall_GetUnitStateData,
                successAfterProcess = AsyncSuccessProcess_GetUnitStateData
            };
            // ユニットを停止する
            bool ret = false;
            // The same retry loop; ret holds the result of the last AsyncProecess pass.
            while (apc.doNextPrrocess)
            {
                ret = DiagnoseProcess.AsyncProecess(ref apc, apc2);
            }
            return ret;
        }

        /// <summary>
        /// ユニット停止のBL呼び出し
        /// </summary>
        /// <param name="e">非同期プロセス用コントローラ</param>
        /// <param name="ds">取得データセット</param>
        /// <returns>実行結果（TRUE:問題なし/FALSE:問題あり）</returns>
        private bool BLInterfaceCall_SetUnitControlStop(AsyncProcessControl e, out DataSet ds)
        {
            // Sends the stop request on the base page's connection.
            return UnitDiagnosisFormIF.SetUnitControlStop(ConnectionID, out ds);
        }

        /// <summary>
        /// ユニット停止のBLで正常終了後の処理を行います。
        /// </summary>
        /// <param name="e">非同期プロセス用コントローラ</param>
        private void AsyncSuccessProcess_SetUnitControlStop(AsyncProcessControl e)
        {
            // The label shows the stopped text before any re-fetch, and then the completion
            // message is shown.
            this.m_actionStateDisplay.Text = Resources.DiagnoseNowErrorControl_UnitStatus_STOP;

            string msg = Messages.DiagnoseNowErrorControl_StopUnitFinish;
            MessageHelper.ShowInformation(this, msg);
        }

        /// <summary>
        /// ユニット停止のBL失敗時の処理を行います
        /// </summary>
        /// <param name="e">非同期プロセス用コントローラ</param>
        private void AsyncFailureProcess_SetUnitControlStop(AsyncProcessControl e)
        {
            // ユニット停止を行い、同一ユニット状態の場合は、ユニット状態を変更する。
            DataAccessLayerMessage dataMsg = DataAccessLayerMessage.GetMessage(e.ds);
            // As with restart, an IsSameUnitState failure still shows the stopped text.
            if (null != dataMsg && true == dataMsg.IsSameUnitState)
            {
                this.m_actionStateDisplay.Text = Resources.DiagnoseNowErrorControl_UnitStatus_STOP;
            }
        }

        /// <summary>
        /// エラークリアを実施する
        /// </summary>
        public bool ClearError()
        {
            // エラークリアを実施する
            AsyncProcessControl apc = new AsyncProcessControl()
            {
                page = this,
                caption = Messages.DiagnoseNowErrorControl_ClearError_Executing,
                blIf = BLInterfaceCall_SetUnitControlErrorClear,
                successAfterProcess = AsyncSuccessProcess_SetUnitControlErrorClear,
                failedDefaultMessage = Messages.DiagnoseNowErrorControl_ClearError_Failure
            };
            // No failureAfterProcess is set, so on a failure the labels stay unchanged, and only
            // the default failure message is supplied.
            AsyncProcessControl apc2 = new AsyncProcessControl()
            {
                page = this,
                caption = Messages.DiagnoseMainControl_GetUnitStateData_Executing,
                blIf = BLInterfaceCall_GetUnitStateData,
                successAfterProcess = AsyncSuccessProcess_GetUnitStateData
            };
            // ユニットのエラーをクリアする
            bool ret = false;
            // The same retry loop as the other commands; it returns the last pass's result.
            while (apc.doNextPrrocess)
            {
                ret = DiagnoseProcess.AsyncProecess(ref apc, apc2);
            }
            return ret;
        }

        /// <summary>
        /// エラークリアのBL呼び出し
        /// </summary>
        /// <param name="e">非同期プロセス用コントローラ</param>
        /// <param name="ds">取得データセット</param>
        /// <returns>実行結果（TRUE:問題なし/FALSE:問題あり）</returns>
        private bool BLInterfaceCall_SetUnitControlErrorClear(AsyncProcessControl e, out DataSet ds)
        {
            // Sends the error-clear request on the base page's connection.
            return UnitDiagnosisFormIF.SetUnitControlErrorClear(ConnectionID, out ds);
        }

        /// <summary>
        /// エラークリアのBLで正常終了後の処理を行います。
        /// </summary>
        /// <param name="e">非同期プロセス用コントローラ</param>
        private void AsyncSuccessProcess_SetUnitControlErrorClear(AsyncProcessControl e)
        {
            // エラー情報を初期化する
            ClearErrorInfo();

            // The local error state and the grid are cleared before the message box opens, so the
            // page already shows no errors while the user reads it.
            string msg = Messages.DiagnoseNowErrorControl_ClearErrorFinish;
            MessageHelper.ShowInformation(this, msg);
        }

        #endregion
        /// <summary>
        /// Disposeメソッド
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はTRUE</param>
        protected override void Dispose(bool disposing)
        {
            // The monitor is disposed whatever the value of disposing, and nulling the field makes
            // a second Dispose call skip this block.
            if (null != m_monitorAssist)
            {
                m_monitorAssist.Dispose();
                m_monitorAssist = null;
            }

            // The designer container is released only on an explicit Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class releases the remaining control resources.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_actionStateDisplay = new System.Windows.Forms.Label();
            this.m_errorStateDisplay = new System.Windows.Forms.Label();
            this.m_restartButton = new System.Windows.Forms.Button();
            this.m_errorClearButton = new System.Windows.Forms.Button();
            this.m_monitorState = new System.Windows.Forms.Label();
            this.m_stopMonitorButton = new System.Windows.Forms.Button();
            this.m_startMonitorButton = new System.Windows.Forms.Button();
            this.m_stopButton = new System.Windows.Forms.Button();
            this.m_diagnoseErrorInfoControl = new DiagnoseErrorInfoControl();
            this.m_errorInfoTitle = new GroupTitleLabel();
            this.m_unitControlTitle = new GroupTitleLabel();
            this.m_sdCardStateTitle = new GroupTitleLabel();
            this.m_SDCardStateDisplay = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // m_actionStateDisplay
            //
            this.m_actionStateDisplay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_actionStateDisplay.Location = new System.Drawing.Point(15, 70);
            this.m_actionStateDisplay.Name = "m_actionStateDisplay";
            this.m_actionStateDisplay.Size = new System.Drawing.Size(120, 20);
            this.m_actionStateDisplay.TabIndex = 0;
            this.m_actionStateDisplay.Text = "Working";
            this.m_actionStateDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // m_errorStateDisplay
            //
            this.m_errorStateDisplay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_errorStateDisplay.Location = new System.Drawing.Point(15, 130);
            this.m_errorStateDisplay.Name = "m_errorStateDisplay";
            this.m_errorStateDisplay.Size = new System.Drawing.Size(120, 20);
            this.m_errorStateDisplay.TabIndex = 0;
            this.m_errorStateDisplay.Text = "KeepOnError";
            this.m_errorStateDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // m_restartButton
            //
            this.m_restartButton.Location = new System.Drawing.Point(140, 70);
            this.m_restartButton.Name = "m_restartButton";
            this.m_restartButton.Size = new System.Drawing.Size(100, 20);
            this.m_restartButton.TabIndex = 2;
            this.m_restartButton.Text = "Restart";
            this.m_restartButton.UseVisualStyleBackColor = true;
            this.m_restartButton.Click += new System.EventHandler(this.ClickRestartButton);
            //
            // m_errorClearButton
            //
            this.m_errorClearButton.Location = new System.Drawing.Point(140, 130);
            this.m_errorClearButton.Name = "m_errorClearButton";
            this.m_errorClearButton.Size = new System.Drawing.Size(100, 20);
            this.m_errorClearButton.TabIndex = 4;
            this.m_errorClearButton.Text = "ErrorClear";
            this.m_errorClearButton.UseVisualStyleBackColor = true;
            this.m_errorClearButton.Click += new System.EventHandler(this.ClickErrorClearButton);
            //
            // m_monitorState
            //
            this.m_monitorState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_monitorState.Location = new System.Drawing.Point(15, 10);
            this.m_monitorState.Name = "m_monitorState";
            this.m_monitorState.Size = new System.Drawing.Size(120, 20);
            this.m_monitorState.TabIndex = 0;
            this.m_monitorState.Text = "Monitor State";
            this.m_monitorState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // m_stopMonitorButton
            //
            this.m_stopMonitorButton.Location = new System.Drawing.Point(245, 10);
            this.m_stopMonitorButton.Name = "m_stopMonitorButton";
            this.m_stopMonitorButton.Size = new System.Drawing.Size(100, 20);
            this.m_stopMonitorButton.TabIndex = 0;
            this.m_stopMonitorButton.Text = "Stop Monitor";
            this.m_stopMonitorButton.UseVisualStyleBackColor = true;
            this.m_stopMonitorButton.Visible = false;
            this.m_stopMonitorButton.Click += new System.EventHandler(this.ClickMonitorStopButton);
            //
            // m_startMonitorButton
            //
            this.m_startMonitorButton.Location = new System.Drawing.Point(140, 10);
            this.m_startMonitorButton.Name = "m_startMonitorButton";
            this.m_startMonitorButton.Size = new System.Drawing.Size(100, 20);
            this.m_startMonitorButton.TabIndex = 1;
            this.m_startMonitorButton.Text = "Start Monitor";
            this.m_startMonitorButton.UseVisualStyleBackColor = true;
            this.m_startMonitorButton.Click += new System.EventHandler(this.ClickMonitorStartButton);
            //
            // m_stopButton
            //
            this.m_stopButton.Location = new System.Drawing.Point(245, 70);
            this.m_stopButton.Name = "m_stopButton";
            this.m_stopButton.Size = new System.Drawing.Size(100, 20);
            this.m_stopButton.TabIndex = 3;
            this.m_stopButton.Text = "Stop";
            this.m_stopButton.UseVisualStyleBackColor = true;
            this.m_stopButton.Click += new System.EventHandler(this.ClickStopButton);
            //
            // m_diagnoseErrorInfoControl
            //
            this.m_diagnoseErrorInfoControl.Location = new System.Drawing.Point(0, 155);
            this.m_diagnoseErrorInfoControl.Name = "m_diagnoseErrorInfoControl";
            this.m_diagnoseErrorInfoControl.ShowDetailLog = DiagnoseCommon.ShowDetailLog.OneShot;
            this.m_diagnoseErrorInfoControl.Size = new System.Drawing.Size(672, 342);
            this.m_diagnoseErrorInfoControl.TabIndex = 5;
            //
            // m_errorInfoTitle
            //
            this.m_errorInfoTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right));
            this.m_errorInfoTitle.GroupTitleKind = GroupTitleKind.Necessary;
            this.m_errorInfoTitle.Location = new System.Drawing.Point(15, 100);
            this.m_errorInfoTitle.Name = "m_errorInfoTitle";
            this.m_errorInfoTitle.Size = new System.Drawing.Size(642, 19);
            this.m_errorInfoTitle.TabIndex = 0;
            this.m_errorInfoTitle.Text = "ErrorInfo";
            this.m_errorInfoTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // m_unitControlTitle
            //
            this.m_unitControlTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right));
            this.m_unitControlTitle.GroupTitleKind = GroupTitleKind.Necessary;
            this.m_unitControlTitle.Location = new System.Drawing.Point(15, 40);
            this.m_unitControlTitle.Name = "m_unitControlTitle";
            this.m_unitControlTitle.Size = new System.Drawing.Size(330, 19);
            this.m_unitControlTitle.TabIndex = 0;
            this.m_unitControlTitle.Text = "Stop/Restart Unit";
            this.m_unitControlTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // m_sdCardStateTitle
            //
            this.m_sdCardStateTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right));
            this.m_sdCardStateTitle.GroupTitleKind = GroupTitleKind.Necessary;
            this.m_sdCardStateTitle.Location = new System.Drawing.Point(360, 40);
            this.m_sdCardStateTitle.Name = "m_sdCardStateTitle";
            this.m_sdCardStateTitle.Size = new System.Drawing.Size(297, 19);
            this.m_sdCardStateTitle.TabIndex = 0;
            this.m_sdCardStateTitle.Text = "SD Memory Card State";
            this.m_sdCardStateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // m_SDCardStateDisplay
            //
            this.m_SDCardStateDisplay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_SDCardStateDisplay.Location = new System.Drawing.Point(362, 70);
            this.m_SDCardStateDisplay.Name = "m_SDCardStateDisplay";
            this.m_SDCardStateDisplay.Size = new System.Drawing.Size(150, 20);
            this.m_SDCardStateDisplay.TabIndex = 0;
            this.m_SDCardStateDisplay.Text = "Working";
            this.m_SDCardStateDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // DiagnoseNowErrorControl
            //
            this.Controls.Add(this.m_sdCardStateTitle);
            this.Controls.Add(this.m_unitControlTitle);
            this.Controls.Add(this.m_errorInfoTitle);
            this.Controls.Add(this.m_diagnoseErrorInfoControl);
            this.Controls.Add(this.m_stopButton);
            this.Controls.Add(this.m_monitorState);
            this.Controls.Add(this.m_stopMonitorButton);
            this.Controls.Add(this.m_startMonitorButton);
            this.Controls.Add(this.m_errorClearButton);
            this.Controls.Add(this.m_restartButton);
            this.Controls.Add(this.m_errorStateDisplay);
            this.Controls.Add(this.m_SDCardStateDisplay);
            this.Controls.Add(this.m_actionStateDisplay);
            this.Name = "DiagnoseNowErrorControl";
            this.Size = new System.Drawing.Size(672, 497);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
