/*
 * Drives a unit through two clients by running each blocking call on a BackgroundWorker.
 * UnitManageClient handles connecting, file transfer and remote requests, and UnitLookupClient
 * handles lookup and confirm. Each operation pairs a DoWork handler with a RunWorkerCompleted
 * handler. The DoWork handler makes the client call and turns an exception thrown while
 * cancellation is pending into a cancel. The completed handler maps the outcome to an AsyncStatus,
 * records error details, and writes that status into the shared UnitProcessControl.status.
 * SyncRequestProcess starts the worker, polls that status every 100 ms, resets it to IN_PROGRESS
 * before returning a Result code, restarts the worker on RETRY, and requests cancellation when the
 * manager reports an abort. Only disconnect goes through AsyncRequestProcess, which returns at
 * once and leaves the shared status alone, while ConnectUnit is where the unit's type name and
 * function version are read, checked and stored in Helper.Unit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;
using static GalleRex.MESInterfaceUnit.DataAccessLayer.Values.CM;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// MESIFユニットアクセスクラス
    /// </summary>
    internal partial class MESIFUnitAccessor
    {
        /// <summary>
        /// 非同期処理の状態
        /// </summary>
        internal enum AsyncStatus : int
        {
            /// <summary>
            /// 非同期処理完了/失敗
            /// </summary>
            ERROR_COMPLETED = -1,
            /// <summary>
            /// 非同期処理中
            /// </summary>
            IN_PROGRESS = 0,
            /// <summary>
            /// 非同期処理完了/成功
            /// </summary>
            SUCCESS_COMPLETED = 1,
            /// <summary>
            /// 非同期処理完了/中断
            /// </summary>
            CANCELED = 2,
            /// <summary>
            /// 再接続
            /// </summary>
            RECONNECT = 3,
            /// <summary>
            /// 再実行
            /// </summary>
            RETRY = 11
        }

        /// <summary>
        /// UMC通信状態
        /// </summary>
        internal enum ConnectStatus : int
        {
            /// <summary>
            /// 未接続
            /// </summary>
            DISCONNECT = 0,
            /// <summary>
            /// 接続中
            /// </summary>
            CONNECT = 1
        }

        /// <summary>
        /// LC通信状態
        /// </summary>
        internal enum LookuptStatus : int
        {
            /// <summary>
            /// 未接続
            /// </summary>
            CLOSE = 0,
            /// <summary>
            /// 接続中
            /// </summary>
            OPEN = 1
        }

        /// <summary>
        /// UnitManageClientの接続状態
        /// </summary>
        internal ConnectStatus UMCStatus;

        /// <summary>
        /// UnitLookupの状態
        /// </summary>
        internal LookuptStatus ULCStatus;

        /// <summary>
        /// 非同期処理の制御情報
        /// </summary>
        internal AsyncCommunication UnitProcessControl;

        /// <summary>
        /// レスポンス処理のマップ
        /// </summary>
        private Dictionary<IfID, DelegateResponseProcess> IfID2ResponseProcess;
        /// <summary>
        /// プログレスレスポンス処理のマップ
        /// </summary>
        private Dictionary<IfID, DelegateResponseProcess> IfID2ProgressProcess;
        /// <summary>
        /// UnitProcessがタイムアウトしたか判定
        /// </summary>
        internal bool IsUnitProcTimeout { get; set; }

        /// <summary>
        /// ユニットアクセス補助クラス
        /// </summary>
        internal MESIFUnitAccessHelper Helper { get; set; }

        /// <summary>
        /// プログレス値
        /// </summary>
        internal ushort Progress { get; set; }

        /// <summary>
        /// 実行した遠隔要求
        /// </summary>
        internal ushort CurrentProcRequest { get; set; }

        /// <summary>
        /// UnitManageClientインスタンス
        /// </summary>
        internal UnitManageClient UMClient { get; set; }

        /// <summary>
        /// UnitLookupClientインスタンス
        /// </summary>
        internal UnitLookupClient ULClient { get; set; }

        /// <summary>
        /// ファイルアクセス非同期処理の状態
        /// </summary>
        private AsyncStatus FileAccessStatus { get; set; }

        /// <summary>
        /// ユニット機能バージョン
        /// </summary>
        private string UnitFuncVersion { get; set; }

        /// <summary>
        /// ユニット製品情報
        /// </summary>
        private string UnitProductInfo { get; set; }

        /// <summary>
        /// ユニット種別名
        /// </summary>
        private string UnitTypeName { get; set; }

        /// <summary>
        /// メッセージコード
        /// </summary>
        private int MessageCode { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal MESIFUnitAccessor()
        {
            // UnitProcessControl carries the status word that every waited-on completed handler
            // writes and SyncRequestProcess polls; it starts fresh here, and SendMessage replaces
            // it again for each message.
            UnitProcessControl = new AsyncCommunication();
            // Maps an access type to the delegate that turns response bytes into an AsyncStatus;
            // SendMessage_RunWorkerCompleted indexes it by Helper.AccessType, so that type needs
            // an entry.
            IfID2ResponseProcess = InitializeResponseProcess();
            // The progress map plays the same role for GetProgress_RunWorkerCompleted and is
            // indexed the same way.
            IfID2ProgressProcess = InitializeProgressProcess();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="helper">要求情報管理クラス</param>
        internal MESIFUnitAccessor(MESIFUnitAccessHelper helper)
            : this()
        {
            Helper = helper;
            // Only one client is created: ULClient when the helper asks for lookup, otherwise
            // UMClient, so the other one stays null for this instance.
            if (Helper.IsUnitLookUp)
            {
                ULClient = new UnitLookupClient();
                // LookupWaitTime is scaled by 1000, and the total limit adds another 10000 as a
                // communication margin; a wait time of 5 gives 5000 and 15000.
                ULClient.LookupTimeout = Helper.LookupWaitTime * 1000;
                // ロックアップタイムアウト+通信マージン
                ULClient.TotalLookupTimeout = Helper.LookupWaitTime * 1000 + 10000;
            }
            else
            {
                // MakeUMClient chooses a network or serial client from the connect info and sets
                // all its timeouts.
                UMClient = MakeUMClient(helper.UnitConnectInfo);
            }
            // Runs after the client is set up, so Helper.Unit and the read-file lists are not null
            // for the later steps.
            InitializeUnitAndReadFileParameter();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="helper">要求情報管理クラス</param>
        /// <param name="umc">UnitManageClientインスタンス</param>
        internal MESIFUnitAccessor(MESIFUnitAccessHelper helper, UnitManageClient umc)
            : this()
        {
            Helper = helper;
            // Takes a client that was made elsewhere instead of building one from UnitConnectInfo;
            // no lookup client is created on this path.
            UMClient = umc;
            InitializeUnitAndReadFileParameter();
        }

        /// <summary>
        /// UnitやReadFileParameter初期化
        /// </summary>
        private void InitializeUnitAndReadFileParameter()
        {
            // Does nothing without a helper; with one, it fills in only members that are null and
            // keeps existing values.
            if (null != Helper)
            {
                if (null == Helper.Unit)
                {
                    // ConnectUnit_RunWorkerCompleted reads Helper.Unit.VerificationInfo when it
                    // rebuilds Unit, so Unit has to exist before a connect completes.
                    Helper.Unit = new UnitAccessInfo();
                }
                // A missing ReadFileParameter is not created here; only the two lists of an
                // existing one are replaced with empty lists when null.
                if (null != Helper.ReadFileParameter)
                {
                    if (null == Helper.ReadFileParameter.FileTypeList)
                    {
                        Helper.ReadFileParameter.FileTypeList = new List<UInt32>();
                    }
                    if (null == Helper.ReadFileParameter.FileNameList)
                    {
                        Helper.ReadFileParameter.FileNameList = new List<string>();
                    }
                }
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~MESIFUnitAccessor()
        {
            /// UnitManageClientを破棄しない（暗黙的に切断したらタイムアウト実行条件引用に切断処理中によるタイムアウトと誤判定する恐れがある）
        }

        /// <summary>
        /// UnitManageClientインスタンスを作成する
        /// </summary>
        /// <param name="info">UnitConnectInfo</param>
        /// <returns>UnitManageClientインスタンス</returns>
        private UnitManageClient MakeUMClient(UnitConnectInfo info)
        {
            UnitManageClient tmpUMC = null;
            // Any connect type other than NETWORK falls through to a serial client, which is built
            // without an IP address.
            if (UnitConnectType.NETWORK == info.UnitConnectType)
            {
                tmpUMC = new UnitManageClient(UnitConnectType.NETWORK, info.IPAddress);
            }
            else
            {
                tmpUMC = new UnitManageClient(UnitConnectType.SERIAL);
            }

            //UMCのコネクションタイムアウト時間設定
            tmpUMC.ConnectTimeout = 10000;
            tmpUMC.DisconnectTimeout = 10000;

            //送受信タイムアウト時間設定
            tmpUMC.Timeout = 300000;
            // The send/receive and async timeouts are 300000, the same number as the 3000 polls of
            // 100 ms that SyncRequestProcess waits by default before it reports a unit response
            // timeout.
            tmpUMC.AsyncTimeout = 300000;

            return tmpUMC;
        }

        /// <summary>
        /// ユニット要求の処理の本体
        /// </summary>
        /// <param name="arg">ユーザーの引数</param>
        /// <param name="doWork">テンプレートでユニットが処理される前に発生するイベント</param>
        /// <param name="runWorkerCompleted">テンプレートでユニットが処理された後に発生するイベント</param>
        /// <returns>実行結果 0：成功 1：失敗 2：中断</returns>
        internal ushort AsyncRequestProcess(object arg, DoWorkEventHandler doWork, RunWorkerCompletedEventHandler runWorkerCompleted)
        {
            // This returns 0 as soon as the worker has started, without waiting. The outcome is
            // handled later by the completed handler, and nothing here waits for it.
            using (BackgroundWorker worker = new BackgroundWorker())
            {
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                worker.DoWork += new DoWorkEventHandler(doWork);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(runWorkerCompleted);
                // Progress reports from the DoWork handler go to UnitAccess_ProgressChanged, the
                // same handler SyncRequestProcess attaches.
                worker.ProgressChanged += new ProgressChangedEventHandler(UnitAccess_ProgressChanged);
                worker.RunWorkerAsync(arg);
            }
            return 0;
        }

        /// <summary>
        /// ユニット要求の処理の本体(100ms間隔のポーリング)
        /// </summary>
        /// <param name="arg">ユーザーの引数</param>
        /// <param name="doWork">テンプレートでユニットが処理される前に発生するイベント</param>
        /// <param name="runWorkerCompleted">テンプレートでユニットが処理された後に発生するイベント</param>
        /// <returns>実行結果 0：成功 1：失敗 2：中断</returns>
        internal ushort SyncRequestProcess(object arg, DoWorkEventHandler doWork, RunWorkerCompletedEventHandler runWorkerCompleted)
        {
            // Sets up the worker the same way AsyncRequestProcess does, but then blocks the
            // calling thread and polls UnitProcessControl.status, which the completed handler sets
            // when the worker finishes.
            using (BackgroundWorker worker = new BackgroundWorker())
            {
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                worker.DoWork += new DoWorkEventHandler(doWork);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(runWorkerCompleted);
                worker.ProgressChanged += new ProgressChangedEventHandler(UnitAccess_ProgressChanged);
                // The status should read IN_PROGRESS when this starts, because a final value left
                // from an earlier request would be returned on the first poll.
                worker.RunWorkerAsync(arg);

                // The limit counts polls, not time: 3000 polls of 100 ms come to about 300
                // seconds, and ONESHOT_EXEC gets 36000 polls, about 3600 seconds, before the
                // timeout error below.
                int limitCount = 3000;
                if (IfID.ONESHOT_EXEC == Helper.AccessType)
                {
                    limitCount = 36000;
                }

                /// □ □ データアクサプのアクセクラスの同期処理 □ □
                for (int count = limitCount; 0 < count; count--)
                {
                    // IN_PROGRESS, and any value not listed, falls to default and keeps the loop
                    // polling.
                    switch (this.UnitProcessControl.status)
                    {
                        case AsyncStatus.SUCCESS_COMPLETED:
                            // Every return path puts the shared status back to IN_PROGRESS so the
                            // next request starts from a neutral value.
                            this.UnitProcessControl.status = AsyncStatus.IN_PROGRESS;
                            return Result.OK;

                        case AsyncStatus.CANCELED:
                            this.UnitProcessControl.status = AsyncStatus.IN_PROGRESS;
                            return Result.CANCEL;

                        case AsyncStatus.ERROR_COMPLETED:
                            this.UnitProcessControl.status = AsyncStatus.IN_PROGRESS;
                            // A failed request also sets DoDisconnect on the helper; this method
                            // does not disconnect by itself.
                            this.Helper.DoDisconnect = true;
                            return Result.NG;

                        case AsyncStatus.RECONNECT:
                            this.UnitProcessControl.status = AsyncStatus.IN_PROGRESS;
                            // A reconnect-worthy error returns NG after a 100 ms pause with
                            // doRecconect set; the reconnect itself is not done here.
                            Thread.Sleep(100);
                            this.UnitProcessControl.doRecconect = true;
                            return Result.NG;

                        case AsyncStatus.RETRY:
                            Thread.Sleep(100);
                            this.UnitProcessControl.status = AsyncStatus.IN_PROGRESS;
                            // On RETRY the same worker is started again with the same argument
                            // after 100 ms. Continue skips the abort check and the sleep below but
                            // still uses up one poll, so retries count toward the timeout.
                            worker.RunWorkerAsync(arg);
                            continue;

                        default:
                            break;
                    }

                    // This sleep sets the 100 ms polling interval, and the shared manager's abort
                    // flag is read after each one.
                    Thread.Sleep(100);
                    if (DataAccessManager.Instance.MESIFUnitAccessManager.IsAbort)
                    {
                        // An abort only requests cancellation, and the loop keeps polling until a
                        // final status arrives. The DoWork handlers can notice the request only
                        // after their blocking client call returns or throws.
                        worker.CancelAsync();
                    }
                }
            }

            // ユニット処理時間オーバーエラーをセット
            DataAccessError.CreateErrorInfo(this.Helper, CM.ERR_MU.UNIT_RESPONSE_TIMEOUT);
            // Reaching this point means no final status arrived within the poll limit. The timeout
            // error, the timeout message, and the timeout flags on both the accessor and the
            // helper are set, and the worker may still be running.
            DataAccessLayerMessage.CreateDataAccessLayerMessage(this.Helper.ErrorInfo, DataAccessLayerMessage.MSG.IsUnitProcessTimeout);
            this.IsUnitProcTimeout = true;
            this.Helper.IsUnitProcTimeout = true;
            return Result.NG;
        }

        /// <summary>
        /// ユニットへ接続する際の同期メソッド
        /// </summary>
        /// <returns>0：成功 1：失敗</returns>
        internal ushort ConnectUnit()
        {
            // On success the unit is connected and identified, and Helper.Unit holds its type
            // name, product info and adjusted function version.
            ushort isSuccess = SyncRequestProcess(null, this.ConnectUnit_DoWork, this.ConnectUnit_RunWorkerCompleted);
            return isSuccess;
        }

        /// <summary>
        /// ユニットへ接続する際のDoWorkイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">BGの引数</param>
        internal void ConnectUnit_DoWork(object sender, DoWorkEventArgs e)
        {
            // The sender is the worker that was started; it is used only to read
            // CancellationPending.
            BackgroundWorker worker = sender as BackgroundWorker;

            try
            {
                // UMCStatus becomes CONNECT only after Connect returns, which tells the completed
                // handler whether there is a connection to close on failure.
                this.UMClient.Connect(UMCConst.CONNECT_USER, UMCConst.CONNECT_PASSWORD);
                UMCStatus = ConnectStatus.CONNECT;
            }
            catch (Exception ex)
            {
                // An exception raised while cancellation is pending is reported as a cancel. Any
                // other exception is rethrown so that the completed handler sees it in e.Error;
                // the other DoWork handlers follow the same pattern.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    throw ex;
                }
            }

            if (!worker.CancellationPending)
            {
                // The N-type name request is tried first, and the older type name request only
                // when it gives an empty name; both store their answer in UnitTypeName.
                if (String.IsNullOrEmpty(GetNUnitTypeName()))
                {
                    GetUnitTypeName();
                }
            }

            if (!worker.CancellationPending)
            {
                // Reads the function version and product info that the completed handler parses
                // and checks.
                GetUnitVersion();
            }

            if (worker.CancellationPending)
            {
                // A cancel requested during the identifying requests still marks the run cancelled
                // even though those requests finished.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ユニット送信完了時のRunWorkerCompletedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">RWCの引数</param>
        internal void ConnectUnit_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Decides the final status in this order: cancelled, failed, unsupported type name,
            // then the function version check.
            AsyncStatus result = AsyncStatus.IN_PROGRESS;

            if (e.Cancelled)
            {
                result = AsyncStatus.CANCELED;
            }
            else if (null != e.Error)
            {
                result = AsyncStatus.ERROR_COMPLETED;
                UnitManageClientException umcEx = e.Error as UnitManageClientException;
                InvalidOperationException ioEx = e.Error as InvalidOperationException;
                if (null != umcEx)
                {
                    /// □ リトライ対象のエラーの場合
                    if (JudgeRetryConnect.ContainsKey(umcEx.ErrorCode) &&
                        AsyncStatus.RETRY == JudgeRetryConnect[umcEx.ErrorCode])
                    {
                        // retryCount is compared before it is decremented, so a count of 2 allows
                        // two retries: 2 and 1 pass, 0 fails and leaves ERROR_COMPLETED.
                        if (0 < this.UnitProcessControl.retryCount--)
                        {
                            result = AsyncStatus.RETRY;
                        }
                    }

                    // Connect failure details are recorded only when no retry was granted, so an
                    // attempt that is retried leaves no error behind.
                    if (AsyncStatus.ERROR_COMPLETED == result)
                    {
                        // ユニット接続の失敗をセット
                        UMCExceptionConnect(umcEx);
                    }
                }
                else if (null != ioEx)
                {
                    // ファイルアクセス要求を処理中に接続要求が発行された場合、エラーとならずに正常終了と見なす為
                    result = AsyncStatus.SUCCESS_COMPLETED;
                }
                else
                {
                    // Any other exception type gives ERROR_COMPLETED with no error details
                    // recorded here.
                    result = AsyncStatus.ERROR_COMPLETED;
                }
            }
            else if (!UnitTypeName.Equals("RD81MES96") && 
                     !UnitTypeName.Equals("RD81MES96N"))
            {
                // 未対応のユニット
                DataAccessError.CreateErrorInfo(this.Helper, GalleRex.MESInterfaceUnit.DataAccessLayer.Values.CM.ERR_MU.UNSUPPORTED_UNIT, 0, 0, string.Empty, UnitTypeName);
                // Only the type names RD81MES96 and RD81MES96N pass. Any other name is rejected
                // with UNSUPPORTED_UNIT, and the connection is closed below.
                result = AsyncStatus.ERROR_COMPLETED;
            }
            else
            {
                result = AsyncStatus.SUCCESS_COMPLETED;

                // ここで機能バージョンチェック
                try
                {
                    // GetDecFuncVersion throws on a malformed string, and a result of 0 is turned
                    // into a FormatException, so each of these ends in the catch as
                    // UNSUPPORTED_UNIT.
                    byte funcVersion = (byte)GetDecFuncVersion(UnitFuncVersion);
                    if (0 == funcVersion)
                    {
                        throw new FormatException();
                    }
                    //種別名がN付きの場合
                    if(UnitTypeName.Equals("RD81MES96N")) {
                        // The N type adds 100, so a version string of 12 becomes 12 and then 112.
                        funcVersion = (byte)(funcVersion + 100);
                    }
                    // Helper.Unit is replaced as a whole; only VerificationInfo is carried over
                    // from the previous object.
                    this.Helper.Unit = new UnitAccessInfo()
                    {
                        TypeName = UnitTypeName,
                        ProductInfo = UnitProductInfo,
                        FuncVersion = funcVersion,
                        VerificationInfo = this.Helper.Unit.VerificationInfo
                    };
                }
                catch (Exception)
                {
                    DataAccessError.CreateErrorInfo(this.Helper, GalleRex.MESInterfaceUnit.DataAccessLayer.Values.CM.ERR_MU.UNSUPPORTED_UNIT, 0, 0, string.Empty, UnitTypeName);
                    result = AsyncStatus.ERROR_COMPLETED;
                }
            }

            // 結果コードが失敗の場合、ユニットをCLOSEする
            if (AsyncStatus.SUCCESS_COMPLETED != result && ConnectStatus.CONNECT == UMCStatus)
            {
                // The status becomes DISCONNECT before the call, and any exception from Disconnect
                // is swallowed, so a failed close does not change the result.
                this.UMCStatus = ConnectStatus.DISCONNECT;
                try
                {
                    this.UMClient.Disconnect();
                }
                catch (Exception) { }
            }
            // Written last, after any close attempt, so SyncRequestProcess cannot return while
            // that close is still under way.
            this.UnitProcessControl.status = result;
        }

        /// <summary>
        /// 機能バージョンの扱いをずらす
        /// </summary>
        /// <param name="funcVersion">機能バージョン</param>
        /// <returns>ずらした後のバージョン</returns>
        private byte GetDecFuncVersion(string funcVersion)
        {
            // Parses the whole string as hex, then subtracts 6 times the hex value of all but the
            // last character. This turns decimal digits read as hex back into their decimal value:
            // 12 gives 0x12 = 18, and 18 minus 6 × 1 is 12; 99 gives 153 minus 54, which is 99.
            byte funcV = Byte.Parse(funcVersion, NumberStyles.HexNumber);
            // A single-character string leaves an empty prefix, which Byte.Parse rejects with a
            // FormatException; a value above FF throws an OverflowException.
            string version = funcVersion.Substring(0, funcVersion.Length - 1);
            byte tmp = Byte.Parse(version, NumberStyles.HexNumber);
            byte tmp2 = (byte)(tmp * 6);
            byte decFuncVersion = (byte)(funcV - tmp2);

            return decFuncVersion;
        }

        /// <summary>
        /// ユニットから機能バージョンの取得
        /// </summary>
        /// <returns>機能バージョン</returns>
        private string GetUnitVersion()
        {
            GetUnitFuncVersionResponse response = new GetUnitFuncVersionResponse();
            // Sends a zero-filled 16-byte request and receives into a 4096-byte buffer. The
            // returned size is not used, and the response struct is marshalled from offset 0.
            byte[] request = new byte[16];
            byte[] dummy = new byte[4096];
            int size = 0;
            this.UMClient.ExecRequest(UMCConst.REQ_FUNC_VERSION, request, request.Length, dummy, out size);

            Object tmp;
            Marshaller.BytesToStruct(response.GetType(), dummy, 0, out tmp);
            response = (GetUnitFuncVersionResponse)tmp;
            // Both strings are kept in fields for ConnectUnit_RunWorkerCompleted, which parses
            // UnitFuncVersion and copies UnitProductInfo into Helper.Unit.
            this.UnitFuncVersion = DataConverter.GetASCII(response.funcVersion);
            this.UnitProductInfo = DataConverter.GetASCII(response.productInfo);

            return UnitFuncVersion;
        }

        /// <summary>
        /// ユニットから種別名を取得
        /// </summary>
        /// <returns>String 取得結果種別名</returns>
        private string GetUnitTypeName()
        {
            GetUnitTypeNameResponse response = new GetUnitTypeNameResponse();
            byte[] request = new byte[16];
            byte[] dummy = new byte[4096];
            int size = 0;
            // Same pattern as GetUnitVersion with the type name request code; the answer
            // overwrites UnitTypeName.
            this.UMClient.ExecRequest(UMCConst.REQ_UNIT_TYPENAME, request, request.Length, dummy, out size);

            Object tmp;
            Marshaller.BytesToStruct(response.GetType(), dummy, 0, out tmp);
            response = (GetUnitTypeNameResponse)tmp;
            UnitTypeName = DataConverter.GetASCII(response.unitTypeNameBytes);

            return this.UnitTypeName;
        }

        /// <summary>
        /// ユニットから種別名を取得
        /// </summary>
        /// <returns>String 取得結果種別名</returns>
        private string GetNUnitTypeName()
        {
            GetNUnitTypeNameResponse response = new GetNUnitTypeNameResponse();
            byte[] request = new byte[16];
            byte[] dummy = new byte[4096];
            int size = 0;
            // Differs from GetUnitTypeName only in its request code and response struct.
            this.UMClient.ExecRequest(UMCConst.REQ_NUNIT_TYPENAME, request, request.Length, dummy, out size);

            Object tmp;
            Marshaller.BytesToStruct(response.GetType(), dummy, 0, out tmp);
            response = (GetNUnitTypeNameResponse)tmp;
            UnitTypeName = DataConverter.GetASCII(response.unitTypeNameBytes);

            return this.UnitTypeName;
        }

        /// <summary>
        /// ユニットからの切断の同期メソッド
        /// </summary>
        /// <returns>0：成功 1：失敗</returns>
        internal ushort DissconnectUnit()
        {
            // The returned value says nothing about whether the disconnect worked; a failure is
            // only passed to UMCExceptionDisconnect by the completed handler.
            ushort isSuccess = AsyncRequestProcess(null, this.DisconnectUnit_DoWork, this.DisonnectUnit_RunWorkerCompleted);
            return isSuccess;
        }

        /// <summary>
        /// ユニットからの切断のDoWorkイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">BGの引数</param>
        internal void DisconnectUnit_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            try
            {
                // Clears the accessor's own timeout flag as part of disconnecting;
                // Helper.IsUnitProcTimeout is left as it is.
                this.IsUnitProcTimeout = false;
                this.UMClient.Disconnect();
            }
            catch (Exception ex)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    throw ex;
                }
            }
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ユニットからの切断完了時のRunWorkerCompletedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">RWCの引数</param>
        internal void DisonnectUnit_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            AsyncStatus result = AsyncStatus.IN_PROGRESS;

            if (e.Cancelled)
            {
                result = AsyncStatus.CANCELED;
            }
            else if (null != e.Error)
            {
                // Details are recorded only for a UnitManageClientException; any other exception
                // type leaves just the local result.
                result = AsyncStatus.ERROR_COMPLETED;
                UnitManageClientException umcEx = e.Error as UnitManageClientException;
                if (null != umcEx)
                {
                    UMCExceptionDisconnect(umcEx);
                }
            }
            else
            {
                result = AsyncStatus.SUCCESS_COMPLETED;
            }
            // Nothing waits for the disconnect, so its result is not stored in
            // UnitProcessControl.status, where the next request would read it as its own.
        }

        /// <summary>
        /// ユニットをロックアップする際の同期メソッド
        /// </summary>
        /// <returns>0：成功 1：失敗 2：中断</returns>
        internal ushort LookupUnit()
        {
            // Runs a lookup through ULClient; on success the units found are handed to
            // Helper.SetUnitLookupRes.
            ushort isSuccess = SyncRequestProcess(null, this.LookupUnit_DoWork, this.LookupUnit_RunWorkerCompleted);
            return isSuccess;
        }

        /// <summary>
        /// ユニットをロックアップする際のDoWorkイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">BGの引数</param>
        internal void LookupUnit_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            try
            {
                // Open is called before every lookup, and the array returned by Lookup becomes
                // e.Result.
                this.ULClient.Open();
                e.Result = this.ULClient.Lookup();
            }
            catch (Exception ex)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    throw ex;
                }
            }
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ユニットのロックアップ完了時のRunWorkerCompletedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">RWCの引数</param>
        internal void LookupUnit_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            AsyncStatus result = AsyncStatus.IN_PROGRESS;

            if (e.Cancelled)
            {
                result = AsyncStatus.CANCELED;
            }
            else if (null != e.Error)
            {
                result = AsyncStatus.ERROR_COMPLETED;
                UnitLookupClientException ulcEx = e.Error as UnitLookupClientException;
                if (null != ulcEx)
                {
                    ULCExceptionLookup(ulcEx);
                }
            }
            else
            {
                result = AsyncStatus.SUCCESS_COMPLETED;
                {
                    // A result that is not a UnitLookupInfo array, including null, is skipped, and
                    // the status stays SUCCESS_COMPLETED.
                    UnitLookupInfo[] resList = e.Result as UnitLookupInfo[];
                    if (null != resList)
                    {
                        Helper.SetUnitLookupRes(resList);
                    }
                }
            }

            // 結果コードが失敗の場合、ユニットをCLOSEする
            if (AsyncStatus.SUCCESS_COMPLETED != result && LookuptStatus.CLOSE == ULCStatus)
            {
                this.ULCStatus = LookuptStatus.CLOSE;
                try
                {
                    this.ULClient.Close();
                }
                catch (Exception) { }
            }
            this.UnitProcessControl.status = result;
        }

        /// <summary>
        /// ユニットをロックアップ確定する際の同期メソッド
        /// </summary>
        /// <returns>0：成功 1：失敗 2：中断</returns>
        internal ushort ConfirmUnit()
        {
            // ここで命令内容を渡す
            List<UnitLookupInfo> argConfirmTarget = this.Helper.GetUnitConfirmTarget();

            // The confirm targets are taken from the helper on the calling thread and reach the
            // worker as its argument.
            ushort isSuccess = SyncRequestProcess(argConfirmTarget, this.ConfirmUnit_DoWork, this.ConfirmUnit_RunWorkerCompleted);
            return isSuccess;
        }

        /// <summary>
        /// ユニットをロックアップ確定する際のDoWorkイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">BGの引数</param>
        internal void ConfirmUnit_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            try
            {
                List<UnitLookupInfo> argConfirmTarget = e.Argument as List<UnitLookupInfo>;
                this.ULClient.Open();
                // Targets are confirmed one at a time in list order, and the first exception stops
                // the rest. Targets already confirmed are not undone here.
                foreach (UnitLookupInfo ulinfo in argConfirmTarget)
                {
                    this.ULClient.Confirm(ulinfo);
                }
            }
            catch (Exception ex)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    throw ex;
                }
            }
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ユニットのロックアップ確定完了時のRunWorkerCompletedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">RWCの引数</param>
        internal void ConfirmUnit_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            AsyncStatus result = AsyncStatus.IN_PROGRESS;

            if (e.Cancelled)
            {
                result = AsyncStatus.CANCELED;
            }
            else if (null != e.Error)
            {
                result = AsyncStatus.ERROR_COMPLETED;
                UnitLookupClientException ulcEx = e.Error as UnitLookupClientException;
                if (null != ulcEx)
                {
                    // Confirm failures are recorded through the same ULCExceptionLookup used for
                    // lookup.
                    ULCExceptionLookup(ulcEx);
                }
            }
            else
            {
                result = AsyncStatus.SUCCESS_COMPLETED;
            }

            // 結果コードが失敗の場合、ユニットをCLOSEする
            if (AsyncStatus.SUCCESS_COMPLETED != result && LookuptStatus.CLOSE == ULCStatus)
            {
                this.ULCStatus = LookuptStatus.CLOSE;
                try
                {
                    this.ULClient.Close();
                }
                catch (Exception) { }
            }
            this.UnitProcessControl.status = result;
        }

        /// <summary>
        /// ユニットからファイルを取得する際の同期メソッド
        /// </summary>
        /// <returns>0：成功 1：失敗</returns>
        internal ushort ReadFile()
        {
            // The helper's parameter object goes to the worker, and the completed handler writes
            // the file bytes back into its Buffer, so one object carries both the request and the
            // result.
            ReadFileParameter argParam = this.Helper.ReadFileParameter;

            ushort isSuccess = SyncRequestProcess(argParam/*引数指定*/, this.ReadFile_DoWork, this.ReadFile_RunWorkerCompleted);
            return isSuccess;
        }

        /// <summary>
        /// ユニットからファイルを取得する際のDoWorkイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">BGの引数</param>
        internal void ReadFile_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            try
            {
                ReadFileParameter param = e.Argument as ReadFileParameter;
                // settingファイルでtaskファイルを読むかで分岐してやる
                e.Result = this.UMClient.GetFile(param.FileName, param.IsConfig());
            }
            catch (Exception ex)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    throw ex;
                }
            }
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ユニットからファイルを取得完了時のRunWorkerCompletedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">RWCの引数</param>
        internal void ReadFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            AsyncStatus result = AsyncStatus.IN_PROGRESS;

            if (e.Cancelled)
            {
                result = AsyncStatus.CANCELED;
            }
            else if (null != e.Error)
            {
                result = AsyncStatus.ERROR_COMPLETED;
                UnitManageClientException umcEx = e.Error as UnitManageClientException;
                if (null != umcEx)
                {
                    // ファイルの状態取得系で使用
                    UMCExceptionGetFile(umcEx);

                    // GetFiles,GetTask,GetConfigで使用
                    UnitManageClientError errorCode = umcEx.ErrorCode;

                    // 履歴作成中 or 参照不可時の履歴取得
                    if (errorCode == UnitManageClientError.MES_GETFILE_FAILED_HISTORY_CREATING ||
                        errorCode == UnitManageClientError.UNIT_HISTORY_ACQUISITION_ERROR)
                    {
                        // These two history error codes add a retry message on top of the details
                        // recorded by UMCExceptionGetFile.
                        DataAccessLayerMessage.CreateDataAccessLayerMessage(Helper.ErrorInfo, DataAccessLayerMessage.MSG.IsRetryGetHistory);
                    }
                }
            }
            else
            {
                result = AsyncStatus.SUCCESS_COMPLETED;
                byte[] resBytes = e.Result as byte[];
                // Buffer is taken from e.Result and ends up null if the result was not a byte
                // array.
                this.Helper.ReadFileParameter.Buffer = resBytes;


            }
            this.UnitProcessControl.status = result;
        }


        /// <summary>
        /// ユニットへファイルを書き込む際の同期メソッド
        /// </summary>
        /// <returns>0：成功 1：失敗</returns>
        internal ushort WriteFile()
        {
            WriteFileParameter argParam = this.Helper.WriteFileParameter;

            ushort isSuccess = SyncRequestProcess(argParam/*引数指定*/, this.WriteFile_DoWork, this.WriteFile_RunWorkerCompleted);
            return isSuccess;
        }

        /// <summary>
        /// ユニットからファイルを書き込む際のDoWorkイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">BGの引数</param>
        internal void WriteFile_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            try
            {
                // Length is cast to int for PutFile, and the fourth argument is passed as true on
                // every write.
                WriteFileParameter param = e.Argument as WriteFileParameter;
                // settingファイルでtaskファイルを書くかで分岐してやる
                this.UMClient.PutFile(param.FileName, param.Buffer, (int)param.Length, true, param.IsConfig());
            }
            catch (Exception ex)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    throw ex;
                }
            }
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ユニットからファイルを書き込み完了時のRunWorkerCompletedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">RWCの引数</param>
        internal void WriteFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            AsyncStatus result = AsyncStatus.IN_PROGRESS;

            if (e.Cancelled)
            {
                result = AsyncStatus.CANCELED;
            }
            else if (null != e.Error)
            {
                result = AsyncStatus.ERROR_COMPLETED;
                UnitManageClientException umcEx = e.Error as UnitManageClientException;
                if (null != umcEx)
                {
                    UMCExceptionPutFile(umcEx);
                }
            }
            else
            {
                result = AsyncStatus.SUCCESS_COMPLETED;

            }
            this.UnitProcessControl.status = result;
        }

        /// <summary>
        /// 遠隔要求を発行する際の同期メソッド
        /// </summary>
        /// <returns>実行結果 0：成功 1：失敗 2：中断</returns>
        internal ushort SendMessage()
        {
            // A null request buffer stops the message before anything is sent, with
            // MAKE_MESSAGE_FAILED recorded.
            byte[] reqBytes = Helper.MakeRequestBuffer();
            if (null == reqBytes)
            {
                // ｴﾗｰ情報通知
                DataAccessError.CreateErrorInfo(this.Helper, ERR_MU.MAKE_MESSAGE_FAILED);
                return Result.NG;
            }

            // Replacing the control object means no status or flag from a previous message is read
            // for this one.
            this.UnitProcessControl = new AsyncCommunication();
            this.UnitProcessControl.mode = this.Helper.HeaderProcessMode;

            ushort retStatus = Result.OK;
            // When the mode is GetProgress, the send step is skipped and reqBytes go out as a
            // progress request; retStatus then stays OK, so only the progress result counts.
            if (this.UnitProcessControl.mode.fromUnit != FromUnit.GetProgress)
            {
                retStatus = SyncRequestProcess(reqBytes, SendMessage_DoWork, SendMessage_RunWorkerCompleted);
                // Unless doGetProgress was set during the send, the send result is final and no
                // progress request follows.
                if (!UnitProcessControl.doGetProgress)
                {
                    return retStatus;
                }

                // The progress request is built from the same header mode as the message.
                reqBytes = Helper.GetProgressReq(this.Helper.HeaderProcessMode);
            }

            ushort retProgress = SyncRequestProcess(reqBytes, GetProgress_DoWork, GetProgress_RunWorkerCompleted);

            ushort ret = Result.OK;
            // NG from either step wins over CANCEL. A send CANCEL with a progress NG gives NG, a
            // send OK with a progress CANCEL gives CANCEL, and only two OKs give OK.
            if ((Result.NG == retStatus) ||
                (Result.NG == retProgress))
            {
                ret = Result.NG;
            }
            else if ((Result.CANCEL == retStatus) ||
                (Result.CANCEL == retProgress))
            {
                ret = Result.CANCEL;
            }

            return ret;
        }

        /// <summary>
        /// 遠隔要求の送信時のDoWorkイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">BGの引数</param>
        internal void SendMessage_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            try
            {
                byte[] arg = e.Argument as byte[];

                int size = 0;
                // The response goes into a fixed 4096-byte buffer, and the whole buffer, not just
                // size bytes, becomes e.Result.
                byte[] ret = new byte[4096];
                // レスポンスを受け取り
                this.UMClient.ExecRequest(UMCConst.REQ_UNIT_PROCESS, arg, arg.Length, ret, out size);
                e.Result = ret;
            }
            catch (Exception ex)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    throw ex;
                }
            }
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 遠隔要求の送信時のRunWorkerCompletedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">RWCの引数</param>
        internal void SendMessage_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            AsyncStatus result = AsyncStatus.IN_PROGRESS;

            if (e.Cancelled)
            {
                result = AsyncStatus.CANCELED;
            }
            else if (null != e.Error)
            {
                result = AsyncStatus.ERROR_COMPLETED;
                UnitManageClientException umcEx = e.Error as UnitManageClientException;
                if (null != umcEx)
                {
                    // RECONNECT is chosen only when the error code maps to RECONNECT and
                    // IfID2RECONNECT allows it for the access type. In either case,
                    // UMCExceptionExecRequest records the error.
                    if (JudgeReconnectExecRequest.ContainsKey(umcEx.ErrorCode) &&
                        AsyncStatus.RECONNECT == JudgeReconnectExecRequest[umcEx.ErrorCode] &&
                        IfID2RECONNECT[this.Helper.AccessType])
                    {
                        result = AsyncStatus.RECONNECT;
                    }

                    UMCExceptionExecRequest(umcEx);
                }
            }
            else
            {
                byte[] resBytes = e.Result as byte[];
                // The access type's delegate decodes the response, and its status is used as it
                // is: RETRY makes SyncRequestProcess resend, and IN_PROGRESS keeps it polling.
                DelegateResponseProcess resp = IfID2ResponseProcess[this.Helper.AccessType];
                result = resp(resBytes);
            }
            this.UnitProcessControl.status = result;
        }

        /// <summary>
        /// 進捗要求を発行する際のDoWorkイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">BGの引数</param>
        internal void GetProgress_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            try
            {
                byte[] arg = e.Argument as byte[];

                int size = 0;
                byte[] ret = null;
                switch (Helper.AccessType)
                {
                    case IfID.GET_DB_TABLE_INFO:
                    case IfID.GET_DB_FIELD_INFO:
                    case IfID.GET_DB_PROCEDURE_INFO:
                    case IfID.GET_DB_PROCPARAM_INFO:
                        // The four DB information access types get a 70656-byte receive buffer;
                        // every other type uses 4096 bytes, as SendMessage_DoWork does.
                        ret = new byte[70656];
                        break;
                    default:
                        ret = new byte[4096];
                        break;
                }
                // レスポンスを受け取り
                this.UMClient.ExecRequest(UMCConst.REQ_UNIT_PROCESS, arg, arg.Length, ret, out size);
                e.Result = ret;
            }
            catch (Exception ex)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    throw ex;
                }
            }
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 進捗要求を発行する際のRunWorkerCompletedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">RWCの引数</param>
        internal void GetProgress_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            AsyncStatus result = AsyncStatus.IN_PROGRESS;

            if (e.Cancelled)
            {
                result = AsyncStatus.CANCELED;
            }
            else if (null != e.Error)
            {
                result = AsyncStatus.ERROR_COMPLETED;
                UnitManageClientException umcEx = e.Error as UnitManageClientException;
                if (null != umcEx)
                {
                    UMCExceptionExecRequest(umcEx);
                }
            }
            else
            {
                // SUCCESS_COMPLETED is overwritten at once by the status from the progress
                // delegate for the access type.
                result = AsyncStatus.SUCCESS_COMPLETED;
                byte[] resBytes = e.Result as byte[];
                DelegateResponseProcess prog = IfID2ProgressProcess[this.Helper.AccessType];
                result = prog(resBytes);
            }
            this.UnitProcessControl.status = result;
        }

        /// <summary>
        /// 遠隔要求中断時のDoWorkイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">BGの引数</param>
        internal void CancelRequest_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            try
            {
                // The cancel request is built from the helper's header mode inside the worker;
                // e.Argument is not used.
                byte[] arg = Helper.GetRequestCancelReq(this.Helper.HeaderProcessMode);
                int size = 0;
                byte[] ret = new byte[4096];
                // レスポンスを受け取り
                this.UMClient.ExecRequest(UMCConst.REQ_UNIT_PROCESS, arg, arg.Length, ret, out size);
                e.Result = ret;
            }
            catch (Exception ex)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    throw ex;
                }
            }
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 受信データをResponseに変換する
        /// </summary>
        /// <param name="reciveBytes">受信データ</param>
        /// <returns>Response Messageヘッダ構造体</returns>
        private Response GetResponse(byte[] reciveBytes)
        {
            Response response = new Response();
            Object reqBuffer;
            // Marshals the start of the received bytes into the Response header struct; only
            // offset 0 is read, whatever the buffer length.
            Marshaller.BytesToStruct(typeof(Response), reciveBytes, 0, out reqBuffer);
            response = (Response)reqBuffer;
            return response;
        }
    }
}
