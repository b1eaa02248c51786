/*
 * Drives one session with a unit, reached either over TCP at a fixed address or through an
 * Ethernet lookup. It covers connecting, user-defined requests, uploading and downloading files
 * from disk or memory, listing, deleting, making directories, renaming, file attributes and disk
 * space. Each request method takes lock(this), checks Status and ExeStatus under the briefly held
 * StatusMutex and marks itself busy, and each synchronous one resets ExeStatus to ready in a
 * finally block. An Async form stores its arguments in the AsyncArg fields, sets AsyncType and
 * queues ExecAsyncOperation on the thread pool, which runs the matching worker and raises a
 * completion event. After a connect, one thread sends keep-alives and two more receive
 * distribution packets and pass them through a queue to DistributeDataReceived and
 * UnitStatusChanged. A client reaches the connected state at most once, and Disconnect or Dispose
 * retires it for good.
 */
using System;
using System.Net;
using System.Threading;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using System.Globalization;
using GalleRex.MESInterfaceUnit.Properties;

namespace GalleRex.MESInterfaceUnit
{
    /// <summary>
    /// Dispose only calls Disconnect and drops whatever that throws. Disposing a client that never
    /// connected therefore just marks it disposed, and disposing it a second time is silent,
    /// although Disconnect itself would raise ObjectDisposedException.
    /// </summary>
    public class UnitManageClient : IDisposable
    {
        // public consts

        public const int DEFAULT_PORT_ON_IP_ADDRESS = 50000;
        public const int DEFAULT_TIMEOUT_ON_IP_ADDRESS = 300000;
        public const int DEFAULT_CONNECT_TIMEOUT_ON_IP_ADDRESS = 600000;

        /// <summary>
        /// Defaults that the Ethernet constructor copies into the Prop fields. The lookup timeout
        /// is handed to the EtherCommunicator when a connect builds it, and the disconnect timeout
        /// goes to Communicator.Disconnect and to the receive thread's DstrbDisconnect.
        /// </summary>
        public const int DEFAULT_PORT_ON_ETHER_DIRECT = 50000;
        public const int DEFAULT_TIMEOUT_ON_ETHER_DIRECT = 300000;
        public const int DEFAULT_CONNECT_TIMEOUT_ON_ETHER_DIRECT = 60000;
        public const int DEFAULT_DISCONNECT_TIMEOUT_ON_ETHER_DIRECT = 10000;
        public const int DEFAULT_LOOKUP_TIMEOUT_ON_ETHER_DIRECT = 5000;

        /// <summary>
        /// CheckExecRequestArgs rejects any request code above MAX_USR_REQ_CODE with
        /// ArgumentException. The bounds from MIN_FILE_REQ_CODE upward all lie above that limit, so
        /// a user request can never carry one of them.
        /// </summary>
        public const ushort MIN_USR_REQ_CODE = 0;
        public const ushort MAX_USR_REQ_CODE = 59999;
        public const ushort MIN_FILE_REQ_CODE = 60160;
        public const ushort MAX_FILE_REQ_CODE = 65535;

        /// <summary>
        /// Limits are checked before anything is sent. The user name and password are checked by
        /// CheckConnectArgs, and every unit-side path is compared with MAX_UNIT_PATH_SIZE by its
        /// operation. All of them are measured in string characters, because the code compares
        /// string.Length.
        /// </summary>
        public const int MAX_USERNAME_SIZE = 32;
        public const int MAX_PASSWORD_SIZE = 32;
        public const int MAX_UNIT_PATH_SIZE = 255;

        /// <summary>
        /// Status goes from STATUS_NOT_CONNECT to STATUS_CONNECTED when a connect succeeds, and to
        /// STATUS_DISPOSED on Disconnect. Nothing moves it back, so a disconnected client can never
        /// be connected again and must be replaced by a new instance.
        /// </summary>
        public const int STATUS_NOT_CONNECT = 0;
        public const int STATUS_DISPOSED = 1;
        public const int STATUS_CONNECTED = 2;
        public const int STATUS_SEND_NEXT_REQ = 3;
        public const int STATUS_RECV_NEXT_RSP = 4;

        /// <summary>
        /// Values of ExeStatus. READY lets a new operation start. BUSY marks a synchronous call
        /// running on the caller's thread under lock(this). BUSY_ASYNC marks a pool-thread
        /// operation, the only kind that CancelAsync and Disconnect try to cancel.
        /// </summary>
        public const int EXE_STATUS_READY = 0;
        public const int EXE_STATUS_BUSY = 1;
        public const int EXE_STATUS_BUSY_ASYNC = 2;

        /// <summary>
        /// Values of AsyncType. Each Async method sets one of them before queuing
        /// ExecAsyncOperation, which switches on the value to choose the worker to run.
        /// </summary>
        public const int ASYNC_CONNECT = 1;
        public const int ASYNC_EXEC_REQ = 2;
        public const int ASYNC_PUT_FILE = 3;
        public const int ASYNC_PUT_FILE_MEM = 4;
        public const int ASYNC_GET_FILE = 5;
        public const int ASYNC_GET_FILE_MEM = 6;
        public const int ASYNC_GET_FILE_LIST = 7;
        public const int ASYNC_DELETE_FILE = 8;

        // private members

        private UnitConnectType PropConnectType;
        /// <summary>
        /// Set only by the IP_ADDRESS constructor, to a new address built from the caller's bytes.
        /// It stays null for the other connect types, whose connect path never reads it.
        /// </summary>
        private IPAddress IPAddr;
        private int PropPort;
        /// <summary>
        /// PropTimeout bounds each communicator call of a synchronous request. PropAsyncTimeout
        /// bounds every asynchronous one, including ConnectAsync. PropConnectTimeout is read only
        /// by the synchronous Connect.
        /// </summary>
        private int PropTimeout;
        private int PropAsyncTimeout;
        private int PropConnectTimeout;
        private int PropDisconnectTimeout;
        /// <summary>
        /// Read only when a connect builds an EtherCommunicator. For IP connections it stays zero
        /// and unused.
        /// </summary>
        private int PropLookupTimeout;

        /// <summary>
        /// StatusMutex guards Status, ExeStatus, CancelAsyncFlag, IsAsyncCompleted and the swap of
        /// Communicator. lock(this) is held for the whole of a synchronous call, but StatusMutex
        /// only for short checks. Pool-thread workers, which never take lock(this), can therefore
        /// still update state and finish while another thread waits on lock(this).
        /// </summary>
        private object StatusMutex;
        private object DisposeMutex;
        private int Status;
        private int ExeStatus;

        /// <summary>
        /// Created by Connect or ConnectAsyncSub as a TcpCommunicator or EtherCommunicator, and set
        /// back to null when connecting fails or is canceled. Request methods call it without a
        /// null test. They rely on CheckStatus, which only lets them run once Status is CONNECTED,
        /// and that state is reached only after the communicator connected.
        /// </summary>
        private BaseCommunicator Communicator;
        /// <summary>
        /// Both buffers are sized to the communicator's GetParmBufSize on connect and shared by
        /// every file operation. TxFileBuf first holds the request parameters and then each
        /// outgoing data chunk, and RxFileBuf holds each response. One pair is enough because
        /// lock(this) or the BUSY_ASYNC state lets only one operation run at a time.
        /// </summary>
        private byte[] TxFileBuf;
        private byte[] RxFileBuf;
        /// <summary>
        /// Delegates created once and assigned to Communicator.ProgressChanged. ExecRequest uses
        /// the first and DeleteFileSub the second. Every other operation sets ProgressChanged to
        /// null, so progress from the communicator is never forwarded to the event of an earlier
        /// call.
        /// </summary>
        private UnitExecRequestProgressChangedEventHandler ExecReqPrgrssHandler;
        private UnitExecRequestProgressChangedEventHandler DelFilePrgrssHandler;

        /// <summary>
        /// Disconnect sets KeepAliveThrdEndFlag and then signals KeepAliveRstEvt to wake the thread
        /// early. The thread sees the flag, leaves its loop and closes the event itself.
        /// </summary>
        private Thread KeepAliveThrd;
        private bool KeepAliveThrdEndFlag;
        private AutoResetEvent KeepAliveRstEvt;

        /// <summary>
        /// DstrbRecvThrd fills DstrbDataQueue and DstrbCallThrd empties it. The queue is touched
        /// only under DstrbDataMutex. The receive thread and Disconnect also read or set
        /// DstrbCallThrdEndFlag and signal DstrbRstEvt only while holding that mutex.
        /// </summary>
        private Thread DstrbRecvThrd;
        private Thread DstrbCallThrd;
        private bool DstrbCallThrdEndFlag;
        private object DstrbDataMutex;
        private AutoResetEvent DstrbRstEvt;
        private Queue<DistributeData> DstrbDataQueue;

        /// <summary>
        /// AsyncType picks the worker. CancelAsyncFlag records a cancel request, which
        /// ConnectAsyncSub checks before it creates a communicator. IsAsyncCompleted is set by
        /// every worker when it finishes, so Disconnect can poll for it. ExecAsyncHandler is the
        /// single delegate that gets queued on the thread pool.
        /// </summary>
        private int AsyncType;
        private bool CancelAsyncFlag;
        private bool IsAsyncCompleted;
        private WaitCallback ExecAsyncHandler;

        /// <summary>
        /// Arguments of the pending async operation, written under StatusMutex by the Async method
        /// and read by the worker on the pool thread. AsyncArgDstPathName also carries the
        /// directory for GetFileListAsync and the path for DeleteFileAsync. AsyncArgReqBuf and
        /// AsyncArgReqSize also carry the buffer and length of the in-memory PutFileAsync. Buffers
        /// are kept by reference, not copied.
        /// </summary>
        private object AsyncArgSender;
        private string AsyncArgUserName;
        private string AsyncArgPassword;
        private ushort AsyncArgReqCode;
        private byte[] AsyncArgReqBuf;
        private int AsyncArgReqSize;
        private byte[] AsyncArgRspBuf;
        private string AsyncArgDstPathName;
        private string AsyncArgSrcPathName;
        private bool AsyncArgIsConfig;
        private bool AsyncArgWriteForce;

        // public events

        public event UnitConnectCompletedEventHandler ConnectCompleted;
        public event UnitExecRequestCompletedEventHandler ExecRequestCompleted;
        public event UnitExecRequestProgressChangedEventHandler ExecRequestProgressChanged;
        public event UnitPutFileCompletedEventHandler PutFileCompleted;
        public event UnitPutFileProgressChangedEventHandler PutFileProgressChanged;
        public event UnitGetFileCompletedEventHandler GetFileCompleted;
        public event UnitGetFileProgressChangedEventHandler GetFileProgressChanged;
        public event UnitGetFileListCompletedEventHandler GetFileListCompleted;
        public event UnitGetFileListProgressChangedEventHandler GetFileListProgressChanged;
        public event UnitDeleteFileCompletedEventHandler DeleteFileCompleted;
        public event UnitDeleteFileProgressChangedEventHandler DeleteFileProgressChanged;
        /// <summary>
        /// Raised on DstrbCallThrd, not on the caller's thread. The thread takes entries from the
        /// distribution queue one at a time in arrival order and raises this event for data entries
        /// and UnitStatusChanged for status entries.
        /// </summary>
        public event UnitDistributeDataReceivedEventHandler DistributeDataReceived;
        public event UnitStatusChangedEventHandler UnitStatusChanged;

        // constructors

        public UnitManageClient(UnitConnectType connectType, IPAddress ipAddr)
            : this()
        {
            // Only IP_ADDRESS is accepted here. The other connect types go through the
            // one-argument constructor, which rejects IP_ADDRESS in turn, so every instance pairs
            // its type with the right transport.
            if (connectType != UnitConnectType.IP_ADDRESS)
            {
                throw new ArgumentException();
            }

            if (ipAddr == null)
            {
                throw new ArgumentNullException();
            }

            // The connect type is fixed for the life of the instance. ConnectType has only a
            // getter, and Connect chooses the communicator class from it.
            this.PropConnectType = connectType;

            // deep copy of ipAddr
            this.IPAddr = new IPAddress(ipAddr.GetAddressBytes());

            this.PropPort = DEFAULT_PORT_ON_IP_ADDRESS;
            this.PropTimeout = DEFAULT_TIMEOUT_ON_IP_ADDRESS;
            this.PropConnectTimeout = DEFAULT_CONNECT_TIMEOUT_ON_IP_ADDRESS;
            // No disconnect or lookup timeout is set for TCP. Disconnect and DstrbDisconnect then
            // receive zero unless the DisconnectTimeout property is changed.
            this.PropDisconnectTimeout = 0;
            this.PropLookupTimeout = 0;
        }

        /// <summary>
        /// Constructor for the non-IP connect types. IPAddr stays null because the connect paths
        /// build an EtherCommunicator from the port and the lookup timeout only.
        /// </summary>
        public UnitManageClient(UnitConnectType connectType)
            : this()
        {
            if (connectType == UnitConnectType.IP_ADDRESS)
            {
                throw new ArgumentException();
            }

            this.PropConnectType = connectType;

            this.PropPort = DEFAULT_PORT_ON_ETHER_DIRECT;
            this.PropTimeout = DEFAULT_TIMEOUT_ON_ETHER_DIRECT;
            this.PropConnectTimeout = DEFAULT_CONNECT_TIMEOUT_ON_ETHER_DIRECT;
            this.PropDisconnectTimeout = DEFAULT_DISCONNECT_TIMEOUT_ON_ETHER_DIRECT;
            this.PropLookupTimeout = DEFAULT_LOOKUP_TIMEOUT_ON_ETHER_DIRECT;
        }

        /// <summary>
        /// Shared initialization, run first by both public constructors through this(). It leaves
        /// the client unconnected and ready, with PropAsyncTimeout at Timeout.Infinite until
        /// AsyncTimeout is set.
        /// </summary>
        protected UnitManageClient()
        {
            // initialization
            this.IPAddr = null;
            this.StatusMutex = new object();
            this.DisposeMutex = new object();
            this.Status = STATUS_NOT_CONNECT;
            this.ExeStatus = EXE_STATUS_READY;
            this.Communicator = null;
            this.TxFileBuf = null;
            this.RxFileBuf = null;
            this.PropAsyncTimeout = System.Threading.Timeout.Infinite;
            // The progress delegates and the pool work item are created once, so every request
            // hands the same instance to the communicator or to ThreadPool.QueueUserWorkItem.
            this.ExecReqPrgrssHandler = new UnitExecRequestProgressChangedEventHandler(NotifyExecRequestProgress);
            this.DelFilePrgrssHandler = new UnitExecRequestProgressChangedEventHandler(NotifyDeleteFileProgress);
            this.KeepAliveThrd = null;
            this.KeepAliveThrdEndFlag = false;
            this.KeepAliveRstEvt = null;
            this.DstrbRecvThrd = null;
            this.DstrbCallThrd = null;
            this.DstrbCallThrdEndFlag = false;
            this.DstrbDataMutex = new object();
            this.DstrbRstEvt = null;
            this.DstrbDataQueue = null;
            this.ExecAsyncHandler = new WaitCallback(this.ExecAsyncOperation);
            this.AsyncType = 0;
            this.CancelAsyncFlag = false;
            this.IsAsyncCompleted = false;
        }

        /// <summary>
        /// Connects synchronously and, on success, allocates the transfer buffers and starts the
        /// keep-alive and distribution threads. A null user name connects with empty credentials. A
        /// failure in the connect call itself leaves Status at STATUS_NOT_CONNECT and Communicator
        /// null, so Connect may be called again.
        /// </summary>
        public void Connect(string userName, string password)
        {
            // Arguments are checked before any lock is taken, so bad credentials throw
            // ArgumentException or ArgumentNullException without touching the client state.
            this.CheckConnectArgs(userName, password);

            if (userName == null)
            {
                userName = "";
                password = "";
            }

            bool csucc = false;
            int txFileBufLen;

            // lock(this) keeps the other operation methods out for the whole connect. The short
            // StatusMutex section below lets property setters, which take only StatusMutex, see
            // the busy state and refuse changes.
            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.ThrowExceptionIfDisposed();

                    this.ThrowExceptionIfBusy();

                    // A client that is already connected is refused. A disposed one was already
                    // refused by ThrowExceptionIfDisposed just above.
                    if (this.Status != STATUS_NOT_CONNECT)
                    {
                        throw new InvalidOperationException();
                    }

                    // Setting BUSY inside StatusMutex makes the property setters, which call
                    // ThrowExceptionIfBusy under the same lock, throw until the finally block
                    // below resets it.
                    this.ExeStatus = EXE_STATUS_BUSY;
                }

                try
                {
                    // The connect type chosen in the constructor selects the transport. Only the
                    // Ethernet one takes the lookup timeout, and only the TCP one takes IPAddr.
                    if (this.PropConnectType == UnitConnectType.IP_ADDRESS)
                    {
                        this.Communicator = new TcpCommunicator(this.IPAddr, this.Port);
                    }
                    else
                    {
                        this.Communicator = new EtherCommunicator(this.Port, this.LookupTimeout);
                    }
 
                    // csucc is set only once Connect has returned, so the finally block knows the
                    // link is up. If buffer allocation or thread start throws after that point,
                    // the client is still marked connected and the caller receives an
                    // UNKNOWN_ERROR exception.
                    this.Communicator.Connect(userName, password, this.ConnectTimeout, false);
                    csucc = true;

                    // Both buffers take the size the communicator reports. Every chunk that
                    // PutFileSub reads from a host file or copies from memory is cut to
                    // TxFileBuf.Length, so it fits one request.
                    txFileBufLen = this.Communicator.GetParmBufSize();
                    this.TxFileBuf = new byte[txFileBufLen];
                    this.RxFileBuf = new byte[txFileBufLen];

                    // Created signaled, so the keep-alive thread's first wait returns at once and
                    // a keep-alive runs right after connecting. The thread copies the caller's UI
                    // culture and is a background thread, so it does not keep the process running
                    // on exit.
                    this.KeepAliveRstEvt = new AutoResetEvent(true);
                    this.KeepAliveThrd = new Thread(new ThreadStart(this.KeepAliveThreadMain));
                    this.KeepAliveThrd.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                    this.KeepAliveThrd.IsBackground = true;
                    this.KeepAliveThrd.Start();

                    // Created non-signaled, so the call thread blocks until the receive thread
                    // queues an entry or Disconnect wakes it. The queue and event exist before
                    // either thread starts, and the consuming call thread is started before the
                    // producing receive thread.
                    this.DstrbRstEvt = new AutoResetEvent(false);
                    this.DstrbDataQueue = new Queue<DistributeData>();
                    this.DstrbRecvThrd = new Thread(new ThreadStart(this.DstrbRecvThreadMain));
                    this.DstrbCallThrd = new Thread(new ThreadStart(this.DstrbCallThreadMain));
                    this.DstrbRecvThrd.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                    this.DstrbCallThrd.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                    this.DstrbRecvThrd.IsBackground = true;
                    this.DstrbCallThrd.IsBackground = true;
                    this.DstrbCallThrd.Start();
                    this.DstrbRecvThrd.Start();
                }
                catch (UnitManageClientException uce)
                {
                    // Communicator errors get a connect-specific message and keep their error
                    // code. Any other exception becomes UNKNOWN_ERROR with the original exception
                    // attached as the inner exception.
                    throw this.SetErrorMessageForConnect(uce);
                }
                catch (Exception e)
                {
                    throw new UnitManageClientException(
                        Resources.MSG_CONNECT_SYSTEM_ERROR,
                        UnitManageClientError.UNKNOWN_ERROR,
                        LibID.UNIT_MANAGE_CLIENT,
                        LibErrorInfo.UNIQUE_CODE(1), e);
                }
                finally
                {
                    // Without a successful Connect call, the half-built communicator is dropped so
                    // the next Connect starts fresh. ExeStatus returns to READY on every path,
                    // including the ones that threw.
                    lock (this.StatusMutex)
                    {
                        if (csucc)
                        {
                            this.Status = STATUS_CONNECTED;
                        }
                        else
                        {
                            this.Communicator = null;
                        }

                        this.ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
        }

        /// <summary>
        /// A null user name means no credentials and skips the password checks. With a user name,
        /// the password must be non-null and each must be at most 32 characters, so a 33-character
        /// name throws ArgumentException.
        /// </summary>
        private void CheckConnectArgs(string userName, string password)
        {
            if (userName != null)
            {
                if (userName.Length > MAX_USERNAME_SIZE)
                {
                    throw new ArgumentException();
                }
                if (password == null)
                {
                    throw new ArgumentNullException();
                }
                if (password.Length > MAX_PASSWORD_SIZE)
                {
                    throw new ArgumentException();
                }
            }
        }

        /// <summary>
        /// Replaces the message of a communicator exception with a connect-specific resource text
        /// chosen by its error code, and returns the same object so the caller can throw it. Codes
        /// without a case get the connect I/O text. A null input returns null.
        /// </summary>
        private UnitManageClientException SetErrorMessageForConnect(UnitManageClientException e)
        {
            if (e == null)
            {
                return null;
            }

            string msg;
            switch (e.ErrorCode)
            {
                case UnitManageClientError.TIMEOUT:
                    msg = Resources.MSG_CONNECT_TIMEOUT;
                    break;
                case UnitManageClientError.IO_ERROR:
                    msg = Resources.MSG_CONNECT_IO_ERROR;
                    break;
                case UnitManageClientError.INVALID_USER:
                    msg = Resources.MSG_CONNECT_INVALID_USER;
                    break;
                case UnitManageClientError.INVALID_PASSWORD:
                    msg = Resources.MSG_CONNECT_INVALID_PSWD;
                    break;
                case UnitManageClientError.CONNECT_OVER:
                    msg = Resources.MSG_CONNECT_OVER;
                    break;
                case UnitManageClientError.UNIT_NOT_FOUND:
                    msg = Resources.MSG_CONNECT_NO_UNIT;
                    break;
                case UnitManageClientError.MANY_UNIT_FOUND:
                    msg = Resources.MSG_CONNECT_MANY_UNIT;
                    break;
                case UnitManageClientError.CONNECT_ALREADY:
                    msg = Resources.MSG_CONNECT_ALREADY;
                    break;
                // A refused connection is reported with the text about the port not being open,
                // and a DISCONNECTED code during connect with the refused-connection text.
                case UnitManageClientError.CONNECT_REFUSED:
                    msg = Resources.MSG_CONNECT_PORT_NOT_OPENED;
                    break;
                case UnitManageClientError.CONNECT_UNIT_ERROR:
                    msg = Resources.MSG_CONNECT_UNIT_ERROR;
                    break;
                case UnitManageClientError.DISCONNECTED:
                    msg = Resources.MSG_CONNECT_REFUSED;
                    break;
                case UnitManageClientError.INVALID_REQUEST:
                    msg = Resources.MSG_CONNECT_INVALID_REQ;
                    break;
                case UnitManageClientError.INVALID_RESPONSE:
                    msg = Resources.MSG_CONNECT_INVALID_RSP;
                    break;
                default:
                    msg = Resources.MSG_CONNECT_IO_ERROR;
                    break;
            }

            e.SetMessage(msg);
            return e;
        }

        /// <summary>
        /// Starts a connect on a pool thread and returns at once. The outcome arrives through
        /// ConnectCompleted, which must have a handler. Credentials are checked and defaulted
        /// exactly as in Connect.
        /// </summary>
        public void ConnectAsync(string userName, string password, object sender)
        {
            this.CheckConnectArgs(userName, password);

            if (userName == null)
            {
                userName = "";
                password = "";
            }

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.ThrowExceptionIfDisposed();

                    this.ThrowExceptionIfBusy();

                    if (this.Status != STATUS_NOT_CONNECT)
                    {
                        throw new InvalidOperationException();
                    }

                    // Checked under the same lock as the state tests, so a missing handler refuses
                    // the call before anything is stored or queued.
                    if (this.ConnectCompleted == null)
                    {
                        throw new InvalidOperationException();
                    }

                    // Arguments are stored before ExeStatus becomes BUSY_ASYNC. The worker is
                    // queued only afterwards, so it always reads the values of this call.
                    this.AsyncArgUserName = userName;
                    this.AsyncArgPassword = password;
                    this.AsyncArgSender = sender;

                    this.AsyncType = ASYNC_CONNECT;
                    // Reset here so that a cancel flag or completion mark left over from an
                    // earlier operation cannot affect this one.
                    this.CancelAsyncFlag = false;
                    this.IsAsyncCompleted = false;
                    this.ExeStatus = EXE_STATUS_BUSY_ASYNC;
                }

                // Queued while lock(this) is still held. The worker never takes lock(this), so it
                // may start running before this method returns.
                this.StartAsyncOperation();
            }
        }

        /// <summary>
        /// Worker for ConnectAsync. csucc starts true and is cleared only when Connect returns or
        /// is canceled. While it is still true, or after a cancel, the finally block drops
        /// Communicator, and it is passed on unchanged as the second argument of ConnectCompleted.
        /// </summary>
        protected void ConnectAsyncSub()
        {
            bool csucc = true;
            bool ccanc = false;
            UnitManageClientException ce = null;
            int txFileBufLen;

            try
            {
                // The cancel check and the creation of Communicator happen in one StatusMutex
                // section, the same lock CancelAsyncSub runs under. A cancel that comes first is
                // seen here. One that comes later finds the new communicator and calls
                // SetCancelStatus on it, so neither order loses the request.
                lock (this.StatusMutex)
                {
                    if (!this.CancelAsyncFlag)
                    {
                        if (this.PropConnectType == UnitConnectType.IP_ADDRESS)
                        {
                            this.Communicator = new TcpCommunicator(this.IPAddr, this.Port);
                        }
                        else
                        {
                            this.Communicator = new EtherCommunicator(this.Port, this.LookupTimeout);
                        }
                    }
                    else
                    {
                        csucc = false;
                        ccanc = true;
                    }
                }
                // After an early cancel, Communicator is still null from the constructor or from a
                // failed earlier connect, and the connect step is skipped.
                if (this.Communicator != null)
                {
                    // The async connect is bounded by AsyncTimeout, not ConnectTimeout. Its last
                    // argument is true, whereas the synchronous Connect passes false.
                    this.Communicator.Connect(this.AsyncArgUserName, this.AsyncArgPassword, this.PropAsyncTimeout, true);
                    csucc = false;

                    txFileBufLen = this.Communicator.GetParmBufSize();
                    this.TxFileBuf = new byte[txFileBufLen];
                    this.RxFileBuf = new byte[txFileBufLen];

                    // Same buffer and thread setup as in Connect, done on the pool thread. The new
                    // threads copy the UI culture that ExecAsyncOperation took from the caller.
                    this.KeepAliveRstEvt = new AutoResetEvent(true);
                    this.KeepAliveThrd = new Thread(new ThreadStart(this.KeepAliveThreadMain));
                    this.KeepAliveThrd.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                    this.KeepAliveThrd.IsBackground = true;
                    this.KeepAliveThrd.Start();

                    this.DstrbRstEvt = new AutoResetEvent(false);
                    this.DstrbDataQueue = new Queue<DistributeData>();
                    this.DstrbRecvThrd = new Thread(new ThreadStart(this.DstrbRecvThreadMain));
                    this.DstrbCallThrd = new Thread(new ThreadStart(this.DstrbCallThreadMain));
                    this.DstrbRecvThrd.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                    this.DstrbCallThrd.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                    this.DstrbRecvThrd.IsBackground = true;
                    this.DstrbCallThrd.IsBackground = true;
                    this.DstrbCallThrd.Start();
                    this.DstrbRecvThrd.Start();
                }
            }
            catch (UnitManageClientException uce)
            {
                ce = this.SetErrorMessageForConnect(uce);
            }
            catch (CanceledException)
            {
                csucc = false;
                ccanc = true;
            }
            catch (Exception e)
            {
                ce = new UnitManageClientException(
                    Resources.MSG_CONNECT_SYSTEM_ERROR,
                    UnitManageClientError.UNKNOWN_ERROR,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(2), e);
            }
            finally
            {
                lock (this.StatusMutex)
                {
                    // Communicator is dropped while csucc is still true, meaning the connect call
                    // never returned, or after a cancel. Otherwise the client becomes CONNECTED,
                    // even when buffer or thread setup threw after the connect call returned; ce
                    // then reports that error.
                    if (csucc || ccanc)
                    {
                        this.Communicator = null;
                    }
                    else
                    {
                        this.Status = STATUS_CONNECTED;
                    }

                    // All flags are reset and IsAsyncCompleted is set in the same locked section.
                    // This releases a Disconnect that is polling for the end of this operation.
                    this.CancelAsyncFlag = false;
                    this.IsAsyncCompleted = true;
                    this.ExeStatus = EXE_STATUS_READY;
                }
            }

            // Raised after the state is reset, so a handler may start another operation from
            // inside the event. The arguments are the stored sender, the error flag, the cancel
            // flag and the exception, which is null unless an error occurred.
            if (this.ConnectCompleted != null)
            {
                try
                {
                    this.ConnectCompleted(this.AsyncArgSender, csucc, ccanc, ce);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Retires the client. It cancels and waits for any async operation, signals the keep-alive
        /// and distribution threads to stop and disconnects the communicator. Status becomes
        /// DISPOSED even if that disconnect fails, and an idle client that never connected is
        /// marked DISPOSED at once.
        /// </summary>
        public void Disconnect()
        {
            lock (this)
            {
                // try to cancel async operation
                bool needCancelWait = false;

                lock (this.StatusMutex)
                {
                    this.ThrowExceptionIfDisposed();

                    // Only an async operation can be running here, because a synchronous one would
                    // still hold lock(this). It is asked to cancel while StatusMutex is held, the
                    // same lock the worker's cancel check uses.
                    if (this.ExeStatus == EXE_STATUS_BUSY_ASYNC)
                    {
                        needCancelWait = true;
                        this.CancelAsyncSub();
                    }
                    else if (this.Status == STATUS_NOT_CONNECT)
                    {
                        // disconnected
                        this.Status = STATUS_DISPOSED;

                        return;
                    }
                }

                // Polls every 100 milliseconds, without a time limit and without holding
                // StatusMutex, because the worker needs that lock to set IsAsyncCompleted.
                if (needCancelWait)
                {
                    // wait end of operation
                    while (!this.IsAsyncCompleted)
                    {
                        Thread.Sleep(100);
                    }
                }

                try
                {
                    // stop for keep-alive thread
                    if (this.KeepAliveThrd != null)
                    {
                        // The threads are only signaled, never joined. The keep-alive thread ends
                        // at its next wake, and the call thread stops dispatching once it sees the
                        // end flag.
                        this.KeepAliveThrdEndFlag = true;
                        this.KeepAliveRstEvt.Set();
                    }

                    if (this.DstrbCallThrd != null)
                    {
                        // The flag and the signal are set under DstrbDataMutex, and the receive
                        // thread checks the flag under the same lock before it enqueues. The
                        // receive thread therefore never signals the event after the call thread
                        // has closed it.
                        lock (this.DstrbDataMutex)
                        {
                            this.DstrbCallThrdEndFlag = true;
                            this.DstrbRstEvt.Set();
                        }
                    }

                    // execute disconnection 
                    if (this.Communicator != null)
                    {
                        // After a canceled or failed async connect, Communicator is null and
                        // nothing is sent. An established link is closed using the
                        // DisconnectTimeout property.
                        this.Communicator.Disconnect(this.DisconnectTimeout);
                    }
                }
                catch (UnitManageClientException uce)
                {
                    // Only communicator errors are relabeled. Any other exception passes through
                    // unchanged, while the finally block still marks the client disposed.
                    throw this.SetErrorMessageForDisconnect(uce);
                }
                finally
                {
                    lock (this.StatusMutex)
                    {
                        this.Status = STATUS_DISPOSED;
                        this.ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
        }

        /// <summary>
        /// Same relabeling as for connect, with disconnect texts. Only timeout, I/O, invalid
        /// request and invalid response have their own text, and every other code gets the
        /// disconnect I/O text.
        /// </summary>
        private UnitManageClientException SetErrorMessageForDisconnect(UnitManageClientException e)
        {
            if (e == null)
            {
                return null;
            }

            string msg;
            switch (e.ErrorCode)
            {
                case UnitManageClientError.TIMEOUT:
                    msg = Resources.MSG_DISCONNECT_TIMEOUT;
                    break;
                case UnitManageClientError.IO_ERROR:
                    msg = Resources.MSG_DISCONNECT_IO_ERROR;
                    break;
                case UnitManageClientError.INVALID_REQUEST:
                    msg = Resources.MSG_DISCONNECT_INVALID_REQ;
                    break;
                case UnitManageClientError.INVALID_RESPONSE:
                    msg = Resources.MSG_DISCONNECT_INVALID_RSP;
                    break;
                default:
                    msg = Resources.MSG_DISCONNECT_IO_ERROR;
                    break;
            }

            e.SetMessage(msg);
            return e;
        }

        /// <summary>
        /// Exceptions from Disconnect, including ObjectDisposedException on a repeated call, are
        /// swallowed, so Dispose may be called any number of times.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // disconnect the unit
                this.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends one user-defined request as a single part and waits, up to Timeout for each
        /// communicator step, for its response. The response is written to responseBuffer and its
        /// length to responseSize. The response code is returned as received and not compared with
        /// any success value, unlike the file operations.
        /// </summary>
        public ushort ExecRequest(ushort requestCode, byte[] requestBuffer,
            int requestSize, byte[] responseBuffer, out int responseSize,
            object sender)
        {
            // Cleared first, so the caller's variable holds zero if the argument check or the
            // request throws before the communicator sets it.
            responseSize = 0;

            this.CheckExecRequestArgs(requestCode, requestBuffer, requestSize, responseBuffer);

            ushort rspCode;

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    // CheckStatus requires a connected, not disposed and idle client before BUSY
                    // is set.
                    this.CheckStatus();

                    this.ExeStatus = EXE_STATUS_BUSY;
                }

                bool lastRspRecvd;

                try
                {
                    // execute and wait for receiving response
                    rspCode = 0;
                    lastRspRecvd = true;

                    // The ExecRequest handler forwards the communicator's progress, with both its
                    // current and total values, to ExecRequestProgressChanged.
                    this.Communicator.ProgressChanged = this.ExecReqPrgrssHandler;
                    // true marks this as the last and only part of the request. cancelCheck is
                    // false because a synchronous call cannot be reached by CancelAsync, which
                    // acts only in BUSY_ASYNC.
                    this.Communicator.ExecUserDefRequest(requestCode, requestBuffer,
                        requestSize, true, out rspCode, responseBuffer, out responseSize,
                        out lastRspRecvd, this.Timeout, false, sender);

                    // Returning inside try still runs the finally block, so ExeStatus is back to
                    // READY before the caller sees the code.
                    return rspCode;
                }
                catch (UnitManageClientException uce)
                {
                    throw this.SetErrorMessageForExecRequest(uce);
                }
                catch (Exception e)
                {
                    throw new UnitManageClientException(
                        Resources.MSG_EXECREQ_SYSTEM_ERROR,
                        UnitManageClientError.UNKNOWN_ERROR,
                        LibID.UNIT_MANAGE_CLIENT,
                        LibErrorInfo.UNIQUE_CODE(3), e);
                }
                finally
                {
                    lock (this.StatusMutex)
                    {
                        this.ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
        }

        /// <summary>
        /// Same as the full overload with a null sender. The sender is only passed through to the
        /// communicator and from there to the progress event.
        /// </summary>
        public ushort ExecRequest(ushort requestCode, byte[] requestBuffer,
            int requestSize, byte[] responseBuffer, out int responseSize)
        {
            return this.ExecRequest(requestCode, requestBuffer, requestSize,
                responseBuffer, out responseSize, null);
        }

        /// <summary>
        /// Queues the same request on a pool thread. The buffers are kept by reference in the
        /// AsyncArg fields, and the response is written into responseBuffer while the worker runs.
        /// The caller should leave both buffers alone until ExecRequestCompleted fires.
        /// </summary>
        public void ExecRequestAsync(ushort requestCode, byte[] requestBuffer,
            int requestSize, byte[] responseBuffer, object sender)
        {
            this.CheckExecRequestArgs(requestCode, requestBuffer, requestSize, responseBuffer);

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.CheckStatus();

                    if (this.ExecRequestCompleted == null)
                    {
                        throw new InvalidOperationException();
                    }

                    // Stored only after CheckStatus and the handler check pass, so a refused call
                    // leaves the arguments of the previous operation in place.
                    this.AsyncArgReqCode = requestCode;
                    this.AsyncArgReqBuf = requestBuffer;
                    this.AsyncArgReqSize = requestSize;
                    this.AsyncArgRspBuf = responseBuffer;

                    this.AsyncArgSender = sender;

                    this.AsyncType = ASYNC_EXEC_REQ;
                    this.CancelAsyncFlag = false;
                    this.IsAsyncCompleted = false;
                    this.ExeStatus = EXE_STATUS_BUSY_ASYNC;
                }

                this.StartAsyncOperation();
            }
        }

        public void ExecRequestAsync(ushort requestCode, byte[] requestBuffer,
            int requestSize, byte[] responseBuffer)
        {
            this.ExecRequestAsync(requestCode, requestBuffer, requestSize,
                responseBuffer, null);
        }

        /// <summary>
        /// Worker for ExecRequestAsync. csucc ends true only when an exception other than
        /// cancellation stopped the request, and it is false after success or cancel.
        /// ExecRequestCompleted receives it as its error flag together with the cancel flag, the
        /// exception, the response code and the length written into the caller's buffer.
        /// </summary>
        protected void ExecRequestAsyncSub()
        {
            bool csucc = true;
            bool canc = false;
            UnitManageClientException ue = null;
            ushort rspCode = 0;
            int rspLen = 0;
            bool lastRspRecvd = true;

            try
            {
                // The async request uses AsyncTimeout and passes true for cancelCheck, the path by
                // which CancelAsync can stop it.
                this.Communicator.ProgressChanged = this.ExecReqPrgrssHandler;
                this.Communicator.ExecUserDefRequest(this.AsyncArgReqCode,
                    this.AsyncArgReqBuf, this.AsyncArgReqSize, true,
                    out rspCode, this.AsyncArgRspBuf, out rspLen,
                    out lastRspRecvd, this.PropAsyncTimeout, true,
                    this.AsyncArgSender);

                // Reached only when the request call returned normally, so clearing csucc marks
                // success.
                csucc = false;
            }
            catch (UnitManageClientException uce)
            {
                ue = this.SetErrorMessageForExecRequest(uce);
            }
            catch (CanceledException)
            {
                canc = true;
                csucc = false;
            }
            catch (Exception e)
            {
                ue = new UnitManageClientException(
                    Resources.MSG_EXECREQ_SYSTEM_ERROR,
                    UnitManageClientError.UNKNOWN_ERROR,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(4), e);
            }
            finally
            {
                lock (this.StatusMutex)
                {
                    // The cancel state that CancelAsyncSub may have set on the communicator is
                    // cleared in every outcome, together with the client's own flag, before the
                    // client becomes ready for the next operation.
                    this.Communicator.SetCancelStatus(false);
                    this.CancelAsyncFlag = false;
                    this.IsAsyncCompleted = true;
                    this.ExeStatus = EXE_STATUS_READY;
                }
            }

            // rspCode and rspLen keep their initial zero unless the request call assigned them. On
            // failure or cancel the handler should rely on the flags, not on these numbers.
            if (this.ExecRequestCompleted != null)
            {
                try
                {
                    this.ExecRequestCompleted(this.AsyncArgSender,
                        csucc, canc, ue, rspCode, rspLen);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Same scheme as the connect mapping, with request texts. It also covers ABORTED_BY_PEER,
        /// which the connect mapping has no case for, and sends unknown codes to the request I/O
        /// text.
        /// </summary>
        private UnitManageClientException SetErrorMessageForExecRequest(UnitManageClientException e)
        {
            if (e == null)
            {
                return null;
            }

            string msg;
            switch (e.ErrorCode)
            {
                case UnitManageClientError.TIMEOUT:
                    msg = Resources.MSG_EXECREQ_TIMEOUT;
                    break;
                case UnitManageClientError.IO_ERROR:
                    msg = Resources.MSG_EXECREQ_IO_ERROR;
                    break;
                case UnitManageClientError.DISCONNECTED:
                    msg = Resources.MSG_EXECREQ_DISCONNECTED;
                    break;
                case UnitManageClientError.ABORTED_BY_PEER:
                    msg = Resources.MSG_EXECREQ_ABORTED_BY_PEER;
                    break;
                case UnitManageClientError.INVALID_REQUEST:
                    msg = Resources.MSG_EXECREQ_INVALID_REQ;
                    break;
                case UnitManageClientError.INVALID_RESPONSE:
                    msg = Resources.MSG_EXECREQ_INVALID_RSP;
                    break;
                default:
                    msg = Resources.MSG_EXECREQ_IO_ERROR;
                    break;
            }

            e.SetMessage(msg);
            return e;
        }

        /// <summary>
        /// The request code must be at most 59999 and requestSize must not be negative. When
        /// requestSize is positive, requestBuffer must exist and hold that many bytes, so size 10
        /// with an 8-byte buffer throws ArgumentException. When requestSize is zero, requestBuffer
        /// may be null, and in that case responseBuffer must be non-null.
        /// </summary>
        private void CheckExecRequestArgs(ushort requestCode, byte[] requestBuffer,
            int requestSize, byte[] responseBuffer)
        {
            // The lower bound is zero, so for an unsigned code only the upper limit can fail.
            if (requestCode < MIN_USR_REQ_CODE || requestCode > MAX_USR_REQ_CODE)
            {
                throw new ArgumentException();
            }

            if (requestSize < 0)
            {
                throw new ArgumentException();
            }
            else if (requestSize > 0)
            {
                if (requestBuffer == null)
                {
                    throw new ArgumentNullException();
                }
                if (requestSize > requestBuffer.Length)
                {
                    throw new ArgumentException();
                }
            }
            else if (responseBuffer == null)
            {
                throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// Handler exceptions are dropped, so a failing subscriber cannot abort the request in
        /// progress.
        /// </summary>
        private void NotifyExecRequestProgress(object sender, int currentValue, int totalValue)
        {
            if (this.ExecRequestProgressChanged != null)
            {
                try
                {
                    this.ExecRequestProgressChanged(sender, currentValue, totalValue);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Asks the running async operation to stop and returns without waiting. It does nothing
        /// when no async operation is running and throws ObjectDisposedException after Disconnect.
        /// A worker that then ends with CanceledException reports it through its completion event
        /// with the cancel flag set.
        /// </summary>
        public void CancelAsync()
        {
            lock (this)
            {
                // try to cancel async operation
                lock (this.StatusMutex)
                {
                    this.ThrowExceptionIfDisposed();

                    if (this.ExeStatus == EXE_STATUS_BUSY_ASYNC)
                    {
                        this.CancelAsyncSub();
                    }
                }
            }
        }

        /// <summary>
        /// Callers hold StatusMutex. Before an async connect has created its communicator only the
        /// flag can be set, and ConnectAsyncSub reads it. Once a communicator exists it is told
        /// directly through SetCancelStatus.
        /// </summary>
        protected void CancelAsyncSub()
        {
            this.CancelAsyncFlag = true;

            if (this.Communicator != null)
            {
                this.Communicator.SetCancelStatus(true);
            }
        }

        /// <summary>
        /// Uploads a host file to the unit synchronously and returns the number of bytes read from
        /// the file and sent. writeForce and isConfig are only packed into the request parameters
        /// by FilePacket.MakePutFileReqParm.
        /// </summary>
        public long PutFile(string dstFileName, string srcFileName, bool writeForce, bool isConfig, object sender)
        {
            this.CheckPutFileArgs(dstFileName, srcFileName);

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.CheckStatus();

                    this.ExeStatus = EXE_STATUS_BUSY;
                }

                try
                {
                    // PutFileSub performs the transfer, and Timeout applies to each of its
                    // communicator calls rather than to the whole upload.
                    return this.PutFileSub(dstFileName, srcFileName, writeForce, isConfig, this.Timeout, false, sender);
                }
                catch (UnitManageClientException uce)
                {
                    // Communicator errors get put-file texts only when their code is in the 100 to
                    // 199 range. Codes outside it keep the message they were thrown with.
                    throw this.SetErrorMessageForPutFile(uce);
                }
                catch (Exception e)
                {
                    throw new UnitManageClientException(
                        Resources.MSG_PUTFILE_SYSTEM_ERROR,
                        UnitManageClientError.UNKNOWN_ERROR,
                        LibID.UNIT_MANAGE_CLIENT,
                        LibErrorInfo.UNIQUE_CODE(5), e);
                }
                finally
                {
                    lock (this.StatusMutex)
                    {
                        this.ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the put request in parts: first the parameter block naming the destination and
        /// size, then the file in chunks of up to TxFileBuf.Length bytes, until the communicator
        /// reports the unit's response complete. Progress is reported about once per percent and
        /// once at the end. This method neither checks nor sets ExeStatus; PutFile and
        /// PutFileAsyncSub do that around it.
        /// </summary>
        public long PutFileSub(string dstFileName, string srcFileName, bool writeForce, bool isConfig, int timeout, bool cancelCheck, object sender)
        {
            // The unit path limit is checked before the host file is opened, so an over-long
            // destination fails without touching the host disk.
            if (dstFileName.Length > MAX_UNIT_PATH_SIZE)
            {
                throw new UnitManageClientException(
                    Resources.MSG_PUTFILE_UNIT_PATH_TOO_LONG,
                    UnitManageClientError.UNIT_PATH_TOO_LONG,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(6));
            }

            FileStream fsSrc = null;
            long hostFileTotalLen = 0;

            // Opened read-only with FileShare.Read, so other readers may open the file during the
            // upload but writers are refused until it is closed.
            try
            {
                // open local file
                fsSrc = new FileStream(srcFileName, FileMode.Open,
                    FileAccess.Read, FileShare.Read);
                hostFileTotalLen = fsSrc.Length;
            }
            catch (FileNotFoundException fnfe)
            {
                // Each open failure becomes its own host-side error. FileNotFound,
                // DirectoryNotFound and PathTooLong are caught before IOException, from which they
                // derive; otherwise they would all be reported as a generic I/O error.
                throw new UnitManageClientException(
                    Resources.MSG_PUTFILE_HOST_FILE_NOT_FOUND,
                    UnitManageClientError.HOST_FILE_NOT_FOUND,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(7), fnfe);
            }
            catch (DirectoryNotFoundException dnfe)
            {
                throw new UnitManageClientException(
                    Resources.MSG_PUTFILE_HOST_FILE_NOT_FOUND,
                    UnitManageClientError.HOST_FILE_NOT_FOUND,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(8), dnfe);
            }
            catch (PathTooLongException ptle)
            {
                throw new UnitManageClientException(
                    Resources.MSG_PUTFILE_HOST_PATH_TOO_LONG,
                    UnitManageClientError.HOST_PATH_TOO_LONG,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(9), ptle);
            }
            catch (IOException ioe)
            {
                throw new UnitManageClientException(
                    Resources.MSG_PUTFILE_HOST_FILE_IO_ERROR,
                    UnitManageClientError.HOST_FILE_IO_ERROR,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(10), ioe);
            }
            catch (SecurityException se)
            {
                // SecurityException is reported as access denied, and ArgumentException, which
                // FileStream raises for a malformed path, as a bad path name.
                throw new UnitManageClientException(
                    Resources.MSG_PUTFILE_HOST_FILE_ACCESS_DENIED,
                    UnitManageClientError.HOST_FILE_ACCESS_DENIED,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(11), se);
            }
            catch (ArgumentException ae)
            {
                throw new UnitManageClientException(
                    Resources.MSG_PUTFILE_HOST_BAD_PATHNAME,
                    UnitManageClientError.HOST_BAD_PATHNAME,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(12), ae);
            }
            catch (Exception e)
            {
                throw new UnitManageClientException(
                    Resources.MSG_PUTFILE_HOST_FILE_IO_ERROR,
                    UnitManageClientError.HOST_FILE_IO_ERROR,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(13), e);
            }

            // Progress step of about one percent. For a 10,000-byte file it is (10,000 + 50) / 100
            // = 100, so an event fires whenever the sent count crosses a new multiple of 100.
            long rspFullLen = this.CalcPrgrssFileSize(hostFileTotalLen);
            long notifyedLen = 0;
            // The parameter block is built in TxFileBuf, and the same buffer is later overwritten
            // with file data. The first request must therefore go out before the first read.
            int txPrmLen = FilePacket.MakePutFileReqParm(this.TxFileBuf, dstFileName,
                hostFileTotalLen, writeForce, isConfig);

            long currentLen = 0;
            bool lastReq = false;
            int readLen = 0;

            // An empty file is announced in a single, final request that carries only the
            // parameters, and the loop below normally never runs.
            if (hostFileTotalLen == 0)
            {
                lastReq = true;
            }

            ushort rspCode = 0;
            int rspLen = 0;
            bool lastRspRecvd = true;
            bool recvRspCmpl = true;

            try
            {
                // state as sent the first request and will wait to receive response
                this.Communicator.ProgressChanged = null;
                // Progress from the communicator is switched off, because file transfers report
                // their own progress. The result tells whether the unit's response is already
                // complete, and while it is not, the loop keeps sending data.
                recvRspCmpl = this.Communicator.ExecUserDefRequest(
                        FilePacket.REQ_PUT_FILE, this.TxFileBuf, txPrmLen,
                        lastReq, out rspCode, this.RxFileBuf, out rspLen,
                        out lastRspRecvd, timeout, cancelCheck, sender);
            }
            catch (Exception e)
            {
                // No finally block covers the stream, so it is closed here before the exception is
                // passed on.
                this.CloseFileStream(fsSrc);

                throw e;
            }

            // The loop ends as soon as a send reports a complete response, even if data remains;
            // rspCode then decides the result, and the returned count is what was sent so far.
            while (!recvRspCmpl)
            {
                // Integer division compares progress steps, not bytes. With a step of 100, going
                // from 250 to 310 bytes passes from step 2 to step 3 and fires an event, while
                // going from 310 to 390 does not.
                if ((currentLen / rspFullLen) > (notifyedLen / rspFullLen))
                {
                    this.NotifyPutFileProgress(sender, currentLen, hostFileTotalLen);
                    notifyedLen = currentLen;
                }

                try
                {
                    // read local file
                    readLen = fsSrc.Read(this.TxFileBuf, 0, this.TxFileBuf.Length);
                    // A read of zero bytes also marks the last request, so a file that shrank
                    // after its length was taken still finishes the transfer instead of sending
                    // empty chunks.
                    currentLen += readLen;

                    if (currentLen >= hostFileTotalLen || readLen == 0)
                    {
                        lastReq = true;
                    }
                }
                catch (Exception e)
                {
                    // A failed host read aborts the request already under way on the link,
                    // ignoring errors from the abort. The read failure is then reported as a host
                    // I/O error.
                    try
                    {
                        // cancel request transmission and discard response
                        this.Communicator.AbortSendUserDefRequest(timeout, cancelCheck);
                    }
                    catch (Exception)
                    {
                    }

                    this.CloseFileStream(fsSrc);

                    throw new UnitManageClientException(
                        Resources.MSG_PUTFILE_HOST_FILE_IO_ERROR,
                        UnitManageClientError.HOST_FILE_IO_ERROR,
                        LibID.UNIT_MANAGE_CLIENT,
                        LibErrorInfo.UNIQUE_CODE(14), e);
                }

                try
                {
                    // send data and wait to receive response
                    recvRspCmpl = this.Communicator.SendNextUserDefRequest(
                        FilePacket.REQ_PUT_FILE, this.TxFileBuf, readLen,
                        lastReq, out rspCode, this.RxFileBuf, out rspLen,
                        out lastRspRecvd, timeout, cancelCheck, sender);
                }
                catch (Exception e)
                {
                    // Whatever the send throws, including CanceledException in an async call, is
                    // rethrown after the file is closed.
                    this.CloseFileStream(fsSrc);
                    throw e;
                }
            }

            // A final progress event reports the full count even when the last step boundary was
            // not crossed inside the loop.
            this.NotifyPutFileProgress(sender, currentLen, hostFileTotalLen);

            this.CloseFileStream(fsSrc);

            // The file is closed before the code is checked. The byte count is returned only for
            // SUCCESS, and any other code is turned into an exception.
            if (rspCode == UnitFileRspCode.SUCCESS)
            {
                return currentLen;
            }
            else
            {
                throw this.TranslateRspCodeForPutFile(rspCode);
            }
        }

        /// <summary>
        /// Same as the full overload with a null sender for the progress events.
        /// </summary>
        public long PutFile(string dstFileName, string srcFileName, bool writeForce, bool isConfig)
        {
            return this.PutFile(dstFileName, srcFileName, writeForce, isConfig, null);
        }

        /// <summary>
        /// Queues the disk-based PutFileSub on a pool thread with AsyncTimeout and cancel checks
        /// on. PutFileCompleted must have a handler and receives the byte count.
        /// </summary>
        public void PutFileAsync(string dstFileName, string srcFileName, bool writeForce, bool isConfig, object sender)
        {
            this.CheckPutFileArgs(dstFileName, srcFileName);

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.CheckStatus();

                    if (this.PutFileCompleted == null)
                    {
                        throw new InvalidOperationException();
                    }

                    this.AsyncArgDstPathName = dstFileName;
                    this.AsyncArgSrcPathName = srcFileName;
                    this.AsyncArgIsConfig = isConfig;
                    this.AsyncArgWriteForce = writeForce;

                    this.AsyncArgSender = sender;

                    this.AsyncType = ASYNC_PUT_FILE;
                    this.CancelAsyncFlag = false;
                    this.IsAsyncCompleted = false;
                    this.ExeStatus = EXE_STATUS_BUSY_ASYNC;
                }

                this.StartAsyncOperation();
            }
        }

        public void PutFileAsync(string dstFileName, string srcFileName, bool writeForce, bool isConfig)
        {
            this.PutFileAsync(dstFileName, srcFileName, writeForce, isConfig, null);
        }

        /// <summary>
        /// Worker for the disk-based PutFileAsync. As in the other workers, csucc ends true only
        /// when an error other than cancellation stopped the transfer, and transLen stays zero in
        /// that case.
        /// </summary>
        protected void PutFileAsyncSub()
        {
            bool csucc = true;
            bool canc = false;
            UnitManageClientException ue = null;
            long transLen = 0;

            try
            {
                transLen = this.PutFileSub(this.AsyncArgDstPathName,
                        this.AsyncArgSrcPathName, this.AsyncArgWriteForce,
                        this.AsyncArgIsConfig, this.PropAsyncTimeout, true, this.AsyncArgSender);

                csucc = false;
            }
            catch (UnitManageClientException uce)
            {
                // Relabeled the same way as in the synchronous PutFile, so the completion event
                // carries the texts a synchronous caller would see.
                ue = this.SetErrorMessageForPutFile(uce);
            }
            catch (CanceledException)
            {
                canc = true;
                csucc = false;
            }
            catch (Exception e)
            {
                ue = new UnitManageClientException(
                    Resources.MSG_PUTFILE_SYSTEM_ERROR,
                    UnitManageClientError.UNKNOWN_ERROR,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(15), e);
            }
            finally
            {
                lock (this.StatusMutex)
                {
                    // Clearing the communicator's cancel state here keeps a cancel aimed at this
                    // upload from being left set when the next operation starts.
                    this.Communicator.SetCancelStatus(false);
                    this.CancelAsyncFlag = false;
                    this.IsAsyncCompleted = true;
                    this.ExeStatus = EXE_STATUS_READY;
                }
            }

            if (this.PutFileCompleted != null)
            {
                try
                {
                    this.PutFileCompleted(this.AsyncArgSender,
                        csucc, canc, ue, transLen);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Both paths must be non-null and non-empty. Length limits come later: PutFileSub checks
        /// the unit path and FileStream the host path.
        /// </summary>
        private void CheckPutFileArgs(string dstFileName, string srcFileName)
        {
            if (dstFileName == null || srcFileName == null)
            {
                throw new ArgumentNullException();
            }
            if (dstFileName.Length == 0 || srcFileName.Length == 0)
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// Close errors are dropped, so closing never replaces the result or the error that the
        /// caller is about to receive.
        /// </summary>
        private void CloseFileStream(FileStream fs)
        {
            if (fs != null)
            {
                try
                {
                    fs.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Returns the progress step, fileSize / 100 rounded half up and at least 1. 49 bytes gives
        /// 99 / 100 = 0 and so 1, 150 bytes gives 2, and 10,050 bytes gives 101. The minimum of 1
        /// keeps the callers' divisions by this value from dividing by zero.
        /// </summary>
        private long CalcPrgrssFileSize(long fileSize)
        {
            long fullLen = (fileSize + 50) / 100;

            if (fullLen <= 0)
            {
                fullLen = 1;
            }

            return fullLen;
        }

        /// <summary>
        /// Handler exceptions are dropped, so a failing subscriber cannot break the transfer loop
        /// that calls this.
        /// </summary>
        private void NotifyPutFileProgress(object sender, long currentSize, long totalSize)
        {
            if (this.PutFileProgressChanged != null)
            {
                try
                {
                    this.PutFileProgressChanged(sender, currentSize, totalSize);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Unlike the connect mapping, only codes from 100 to 199 are relabeled. Any other code
        /// keeps the message it was created with, and a null input returns null.
        /// </summary>
        private UnitManageClientException SetErrorMessageForPutFile(UnitManageClientException e)
        {
            if (e == null)
            {
                return null;
            }

            if ((int)e.ErrorCode >= 100 && (int)e.ErrorCode <= 199)
            {
                string msg;
                switch (e.ErrorCode)
                {
                    case UnitManageClientError.TIMEOUT:
                        msg = Resources.MSG_PUTFILE_TIMEOUT;
                        break;
                    case UnitManageClientError.IO_ERROR:
                        msg = Resources.MSG_PUTFILE_IO_ERROR;
                        break;
                    case UnitManageClientError.DISCONNECTED:
                        msg = Resources.MSG_PUTFILE_DISCONNECTED;
                        break;
                    case UnitManageClientError.ABORTED_BY_PEER:
                        msg = Resources.MSG_PUTFILE_ABORTED_BY_PEER;
                        break;
                    case UnitManageClientError.INVALID_REQUEST:
                        msg = Resources.MSG_PUTFILE_INVALID_REQ;
                        break;
                    case UnitManageClientError.INVALID_RESPONSE:
                        msg = Resources.MSG_PUTFILE_INVALID_RSP;
                        break;
                    default:
                        msg = Resources.MSG_PUTFILE_IO_ERROR;
                        break;
                }

                e.SetMessage(msg);
            }

            return e;
        }

        /// <summary>
        /// Turns a unit response code into a client exception with a put-file text, an error code
        /// and a unique error id. SUCCESS gives null, and codes without a case become
        /// UNIT_FILE_IO_ERROR.
        /// </summary>
        private UnitManageClientException TranslateRspCodeForPutFile(ushort rspCode)
        {
            string msg = "";
            UnitManageClientError ec = UnitManageClientError.GENERAL_ERROR;
            ushort errid = 0;

            switch (rspCode)
            {
                case UnitFileRspCode.SUCCESS:
                    return null;

                // Invalid request and parameter errors both map to INVALID_REQUEST without
                // choosing a resource text here. SetErrorMessageForPutFile, applied when the
                // exception is caught, may supply one if that code falls within its range.
                case UnitFileRspCode.INVALID_REQUEST:
                case UnitFileRspCode.PARM_ERROR:
                    ec = UnitManageClientError.INVALID_REQUEST;
                    errid = LibErrorInfo.UNIQUE_CODE(16);
                    break;

                case UnitFileRspCode.NO_MEMORY:
                    msg = Resources.MSG_PUTFILE_UNIT_NO_MEMORY;
                    ec = UnitManageClientError.UNIT_NO_MEMORY;
                    errid = LibErrorInfo.UNIQUE_CODE(17);
                    break;

                case UnitFileRspCode.FILE_IO_ERROR:
                    msg = Resources.MSG_PUTFILE_UNIT_FILE_IO_ERROR;
                    ec = UnitManageClientError.UNIT_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(18);
                    break;

                case UnitFileRspCode.FILE_NOT_OPENED:
                    msg = Resources.MSG_PUTFILE_UNIT_FILE_NOT_OPENED;
                    ec = UnitManageClientError.UNIT_FILE_NOT_OPENED;
                    errid = LibErrorInfo.UNIQUE_CODE(19);
                    break;

                case UnitFileRspCode.PATH_TOO_LONG:
                    msg = Resources.MSG_PUTFILE_UNIT_PATH_TOO_LONG;
                    ec = UnitManageClientError.UNIT_PATH_TOO_LONG;
                    errid = LibErrorInfo.UNIQUE_CODE(20);
                    break;

                case UnitFileRspCode.BAD_PATHNAME:
                    msg = Resources.MSG_PUTFILE_UNIT_BAD_PATHNAME;
                    ec = UnitManageClientError.UNIT_BAD_PATHNAME;
                    errid = LibErrorInfo.UNIQUE_CODE(21);
                    break;

                // A missing unit file gets the same text and error code as a file that could not
                // be opened.
                case UnitFileRspCode.FILE_NOT_FOUND:
                    msg = Resources.MSG_PUTFILE_UNIT_FILE_NOT_OPENED;
                    ec = UnitManageClientError.UNIT_FILE_NOT_OPENED;
                    errid = LibErrorInfo.UNIQUE_CODE(22);
                    break;

                case UnitFileRspCode.FILE_ACCESS_DENIED:
                    msg = Resources.MSG_PUTFILE_UNIT_FILE_ACCESS_DENIED;
                    ec = UnitManageClientError.UNIT_FILE_ACCESS_DENIED;
                    errid = LibErrorInfo.UNIQUE_CODE(23);
                    break;

                case UnitFileRspCode.IS_NOT_FILE:
                    msg = Resources.MSG_PUTFILE_UNIT_IS_NOT_FILE;
                    ec = UnitManageClientError.UNIT_IS_NOT_FILE;
                    errid = LibErrorInfo.UNIQUE_CODE(24);
                    break;

                // Read-only target files and a full unit disk have their own cases here. The
                // get-file mapping has neither and sends them to UNIT_FILE_IO_ERROR.
                case UnitFileRspCode.FILE_READONLY:
                    msg = Resources.MSG_PUTFILE_UNIT_READONLY_FILE;
                    ec = UnitManageClientError.UNIT_READONLY_FILE;
                    errid = LibErrorInfo.UNIQUE_CODE(25);
                    break;

                case UnitFileRspCode.DISK_FULL:
                    msg = Resources.MSG_PUTFILE_UNIT_DISK_FULL;
                    ec = UnitManageClientError.UNIT_DISK_FULL;
                    errid = LibErrorInfo.UNIQUE_CODE(26);
                    break;

                case UnitFileRspCode.DRV_DISABLED:
                    msg = Resources.MSG_PUTFILE_UNIT_DISK_DISABLE;
                    ec = UnitManageClientError.UNIT_DISK_DISABLE;
                    errid = LibErrorInfo.UNIQUE_CODE(27);
                    break;

                default:
                    msg = Resources.MSG_PUTFILE_UNIT_FILE_IO_ERROR;
                    ec = UnitManageClientError.UNIT_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(28);
                    break;
            }

            return new UnitManageClientException(
                msg, ec, LibID.UNIT_MANAGE_CLIENT, errid);
        }

        /// <summary>
        /// Uploads the first length bytes of buffer instead of a host file. With length zero an
        /// empty file is sent, and buffer may then be null.
        /// </summary>
        public long PutFile(string dstFileName, byte[] buffer, int length,
            bool writeForce, bool isConfig, object sender)
        {
            this.CheckPutFileArgs(dstFileName, buffer, length);

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.CheckStatus();

                    this.ExeStatus = EXE_STATUS_BUSY;
                }

                try
                {
                    return this.PutFileSub(dstFileName, buffer, length,
                        writeForce, isConfig, this.Timeout, false, sender);
                }
                catch (UnitManageClientException uce)
                {
                    throw this.SetErrorMessageForPutFile(uce);
                }
                catch (Exception e)
                {
                    throw new UnitManageClientException(
                        Resources.MSG_PUTFILE_SYSTEM_ERROR,
                        UnitManageClientError.UNKNOWN_ERROR,
                        LibID.UNIT_MANAGE_CLIENT,
                        LibErrorInfo.UNIQUE_CODE(29), e);
                }
                finally
                {
                    lock (this.StatusMutex)
                    {
                        this.ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
        }

        /// <summary>
        /// Same request sequence as the disk-based PutFileSub, with chunks copied from buffer.
        /// There is no file to close and no abort on failure, so any communicator exception passes
        /// straight out to the caller.
        /// </summary>
        public long PutFileSub(string dstFileName, byte[] buffer, int length,
            bool writeForce, bool isConfig, int timeout, bool cancelCheck, object sender)
        {
            if (dstFileName.Length > MAX_UNIT_PATH_SIZE)
            {
                throw new UnitManageClientException(
                    Resources.MSG_PUTFILE_UNIT_PATH_TOO_LONG,
                    UnitManageClientError.UNIT_PATH_TOO_LONG,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(30));
            }

            // totalLen holds the progress step for length, computed as in the disk variant, not a
            // total.
            long totalLen = this.CalcPrgrssFileSize(length);
            long notifyedLen = 0;
            int txPrmLen = FilePacket.MakePutFileReqParm(this.TxFileBuf, dstFileName,
                length, writeForce, isConfig);

            long currentLen = 0;
            bool lastReq = false;
            int reqLen = 0;

            if (length == 0)
            {
                lastReq = true;
            }

            ushort rspCode = 0;
            int rspLen = 0;
            bool lastRspRecvd = true;
            bool recvRspCmpl = true;

            // state as sent the first request and will wait to receive response
            this.Communicator.ProgressChanged = null;
            // Not wrapped in try, since nothing needs releasing if the first request fails.
            recvRspCmpl = this.Communicator.ExecUserDefRequest(
                FilePacket.REQ_PUT_FILE, this.TxFileBuf, txPrmLen,
                lastReq, out rspCode, this.RxFileBuf, out rspLen,
                out lastRspRecvd, timeout, cancelCheck, sender);


            while (!recvRspCmpl)
            {
                if ((currentLen / totalLen) > (notifyedLen / totalLen))
                {
                    this.NotifyPutFileProgress(sender, currentLen, length);
                    notifyedLen = currentLen;
                }

                // The chunk is whatever remains, capped at the buffer size. With a 2,048-byte
                // buffer, 5,000 bytes go out as 2,048, 2,048 and 904, and the last flag is set by
                // the count alone once 5,000 is reached.
                reqLen = (int)(length - currentLen);

                if (reqLen > this.TxFileBuf.Length)
                {
                    reqLen = this.TxFileBuf.Length;
                }

                // read file data
                Array.Copy(buffer, currentLen, this.TxFileBuf, 0, reqLen);
                currentLen += reqLen;

                if (currentLen >= length)
                {
                    lastReq = true;
                }

                // send data and wait to receive response
                recvRspCmpl = this.Communicator.SendNextUserDefRequest(
                    FilePacket.REQ_PUT_FILE, this.TxFileBuf, reqLen,
                    lastReq, out rspCode, this.RxFileBuf, out rspLen,
                    out lastRspRecvd, timeout, cancelCheck, sender);
            }

            // The returned count equals length when the loop ran to its end. If the unit answered
            // early, it is the number of bytes sent up to that point.
            this.NotifyPutFileProgress(sender, currentLen, length);

            if (rspCode == UnitFileRspCode.SUCCESS)
            {
                return currentLen;
            }
            else
            {
                throw this.TranslateRspCodeForPutFile(rspCode);
            }
        }

        public long PutFile(string dstFileName, byte[] buffer, int length,
            bool writeForce, bool isConfig)
        {
            return this.PutFile(dstFileName, buffer, length, writeForce, isConfig, null);
        }

        /// <summary>
        /// Keeps only a reference to buffer, and the worker copies from it chunk by chunk while it
        /// runs. Changes the caller makes to buffer before PutFileCompleted fires can therefore
        /// reach the unit.
        /// </summary>
        public void PutFileAsync(string dstFileName, byte[] buffer, int length,
            bool writeForce, bool isConfig, object sender)
        {
            this.CheckPutFileArgs(dstFileName, buffer, length);

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.CheckStatus();

                    if (this.PutFileCompleted == null)
                    {
                        throw new InvalidOperationException();
                    }

                    this.AsyncArgDstPathName = dstFileName;
                    this.AsyncArgReqBuf = buffer;
                    this.AsyncArgReqSize = length;
                    this.AsyncArgIsConfig = isConfig;
                    this.AsyncArgWriteForce = writeForce;

                    this.AsyncArgSender = sender;

                    this.AsyncType = ASYNC_PUT_FILE_MEM;
                    this.CancelAsyncFlag = false;
                    this.IsAsyncCompleted = false;
                    this.ExeStatus = EXE_STATUS_BUSY_ASYNC;
                }

                this.StartAsyncOperation();
            }
        }

        public void PutFileAsync(string dstFileName, byte[] buffer, int length,
            bool writeForce, bool isConfig)
        {
            this.PutFileAsync(dstFileName, buffer, length, writeForce, isConfig, null);
        }

        /// <summary>
        /// Worker for the in-memory PutFileAsync, with the same error and cancel reporting as
        /// PutFileAsyncSub and the count of bytes sent as its result.
        /// </summary>
        protected void PutFileMemAsyncSub()
        {
            bool csucc = true;
            bool canc = false;
            UnitManageClientException ue = null;
            long transLen = 0;

            try
            {
                transLen = this.PutFileSub(this.AsyncArgDstPathName,
                        this.AsyncArgReqBuf, this.AsyncArgReqSize,
                        this.AsyncArgWriteForce, this.AsyncArgIsConfig,
                        this.PropAsyncTimeout, true, this.AsyncArgSender);

                csucc = false;
            }
            catch (UnitManageClientException uce)
            {
                ue = this.SetErrorMessageForPutFile(uce);
            }
            catch (CanceledException)
            {
                canc = true;
                csucc = false;
            }
            catch (Exception e)
            {
                ue = new UnitManageClientException(
                    Resources.MSG_PUTFILE_SYSTEM_ERROR,
                    UnitManageClientError.UNKNOWN_ERROR,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(31), e);
            }
            finally
            {
                lock (this.StatusMutex)
                {
                    this.Communicator.SetCancelStatus(false);
                    this.CancelAsyncFlag = false;
                    this.IsAsyncCompleted = true;
                    this.ExeStatus = EXE_STATUS_READY;
                }
            }

            if (this.PutFileCompleted != null)
            {
                try
                {
                    this.PutFileCompleted(this.AsyncArgSender,
                        csucc, canc, ue, transLen);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// length zero is the only case in which buffer may be null, and a negative length throws
        /// ArgumentException.
        /// </summary>
        private void CheckPutFileArgs(string dstFileName, byte[] buffer, int length)
        {
            if (dstFileName == null)
            {
                throw new ArgumentNullException();
            }
            if (dstFileName.Length == 0)
            {
                throw new ArgumentException();
            }

            if (length > 0)
            {
                if (buffer == null)
                {
                    throw new ArgumentNullException();
                }
            }
            else if (length < 0)
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// Downloads a unit file to a host path synchronously and returns the number of bytes
        /// written. The host file is created or truncated, and on any failure after that point it
        /// is closed and a delete is attempted.
        /// </summary>
        public long GetFile(string dstFileName, string srcFileName, bool isConfig, object sender)
        {
            this.CheckGetFileArgs(dstFileName, srcFileName);

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.CheckStatus();

                    this.ExeStatus = EXE_STATUS_BUSY;
                }

                try
                {
                    return this.GetFileSub(dstFileName, srcFileName, isConfig, this.Timeout, false, sender);
                }
                catch (UnitManageClientException uce)
                {
                    throw this.SetErrorMessageForGetFile(uce);
                }
                catch (Exception e)
                {
                    throw new UnitManageClientException(
                        Resources.MSG_GETFILE_SYSTEM_ERROR,
                        UnitManageClientError.UNKNOWN_ERROR,
                        LibID.UNIT_MANAGE_CLIENT,
                        LibErrorInfo.UNIQUE_CODE(32), e);
                }
                finally
                {
                    lock (this.StatusMutex)
                    {
                        this.ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
        }

        public long GetFile(string dstFileName, string srcFileName, bool isConfig)
        {
            return this.GetFile(dstFileName, srcFileName, isConfig, null);
        }

        /// <summary>
        /// Sends the get request and waits for the first response, then parses its header for the
        /// announced size and the header length, and fails early on a final error code. It then
        /// creates the host file, writes the data that followed the header, and receives and writes
        /// further responses until the last one. Progress goes to GetFileProgressChanged.
        /// </summary>
        public long GetFileSub(string dstFileName, string srcFileName,
            bool isConfig, int timeout, bool cancelCheck, object sender)
        {
            // The unit path limit is checked before anything is built or sent.
            if (srcFileName.Length > MAX_UNIT_PATH_SIZE)
            {
                throw new UnitManageClientException(
                    Resources.MSG_GETFILE_UNIT_PATH_TOO_LONG,
                    UnitManageClientError.UNIT_PATH_TOO_LONG,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(33));
            }

            // The request parameters are built in TxFileBuf and go out as one final part.
            // Everything after that is receiving.
            int txPrmLen = FilePacket.MakeGetFileReqParm(this.TxFileBuf,
                srcFileName, isConfig);

            long hostFileTotalLen = 0;
            int hostFileLen = 0;

            ushort rspCode = 0;
            int rspLen = 0;
            bool lastRspRecvd = true;

            // execute and wait for receiving the first response
            this.Communicator.ProgressChanged = null;

            try
            {
                this.Communicator.ExecUserDefRequest(
                    FilePacket.REQ_GET_FILE, this.TxFileBuf, txPrmLen,
                    true, out rspCode, this.RxFileBuf, out rspLen,
                    out lastRspRecvd, timeout, cancelCheck, null);
            }
            catch (Exception e)
            {
                throw e;
            }

            try
            {
                // hostFileTotalLen is the size announced by the unit and hostFileLen the length of
                // the header at the start of RxFileBuf. The header is parsed before the response
                // code is looked at.
                FilePacket.ParseGetFileRspParm(this.RxFileBuf, rspLen,
                    out hostFileTotalLen, out hostFileLen);
            }
            catch (Exception)
            {
                // If this was not the last response, the rest of the reception is aborted first;
                // AbortRecvRspIfNeed does nothing otherwise.
                this.AbortRecvRspIfNeed(lastRspRecvd, timeout, cancelCheck);

                throw new UnitManageClientException(
                    UnitManageClientError.INVALID_RESPONSE,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(34));
            }

            // An error code counts only on a last response. A non-last first response is taken as
            // data whatever its code.
            if (lastRspRecvd && rspCode != UnitFileRspCode.SUCCESS)
            {
                this.AbortRecvRspIfNeed(lastRspRecvd, timeout, cancelCheck);

                throw this.TranslateRspCodeForGetFile(rspCode);
            }

            FileStream fsDst = null;

            long currentLen = 0;
            long rspFullLen = this.CalcPrgrssFileSize(hostFileTotalLen);
            long notifyedLen = 0;

            try
            {
                // FileMode.Create overwrites an existing host file, and FileShare.None keeps every
                // other opener out until it is closed.
                fsDst = new FileStream(dstFileName, FileMode.Create,
                    FileAccess.Write, FileShare.None);
            }
            catch (FileNotFoundException fnfe)
            {
                throw new UnitManageClientException(
                    Resources.MSG_GETFILE_HOST_FILE_NOT_FOUND,
                    UnitManageClientError.HOST_FILE_NOT_FOUND,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(35), fnfe);
            }
            catch (DirectoryNotFoundException dnfe)
            {
                throw new UnitManageClientException(
                    Resources.MSG_GETFILE_HOST_FILE_NOT_FOUND,
                    UnitManageClientError.HOST_FILE_NOT_FOUND,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(36), dnfe);
            }
            catch (PathTooLongException ptle)
            {
                throw new UnitManageClientException(
                    Resources.MSG_GETFILE_HOST_PATH_TOO_LONG,
                    UnitManageClientError.HOST_PATH_TOO_LONG,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(37), ptle);
            }
            catch (IOException ioe)
            {
                throw new UnitManageClientException(
                    Resources.MSG_GETFILE_HOST_FILE_IO_ERROR,
                    UnitManageClientError.HOST_FILE_IO_ERROR,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(38), ioe);
            }
            catch (UnauthorizedAccessException uae)
            {
                // Opening for write raises UnauthorizedAccessException for a read-only or
                // protected path, reported here as HOST_READONLY_FILE. The remaining catches
                // mirror the read-side mapping in PutFileSub.
                throw new UnitManageClientException(
                    Resources.MSG_GETFILE_HOST_READONLY_FILE,
                    UnitManageClientError.HOST_READONLY_FILE,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(39), uae);
            }
            catch (SecurityException se)
            {
                throw new UnitManageClientException(
                    Resources.MSG_GETFILE_HOST_FILE_ACCESS_DENIED,
                    UnitManageClientError.HOST_FILE_ACCESS_DENIED,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(40), se);
            }
            catch (ArgumentException ae)
            {
                throw new UnitManageClientException(
                    Resources.MSG_GETFILE_HOST_BAD_PATHNAME,
                    UnitManageClientError.HOST_BAD_PATHNAME,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(41), ae);
            }
            catch (Exception e)
            {
                throw new UnitManageClientException(
                    Resources.MSG_GETFILE_HOST_FILE_IO_ERROR,
                    UnitManageClientError.HOST_FILE_IO_ERROR,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(42), e);
            }
            finally
            {
                // Runs after every failed open, so a pending reception is aborted whichever
                // exception was mapped above.
                if (fsDst == null)
                {
                    this.AbortRecvRspIfNeed(lastRspRecvd, timeout, cancelCheck);
                }
            }

            string msg = "";
            UnitManageClientError ec = UnitManageClientError.GENERAL_ERROR;
            ushort errid = 0;

            try
            {
                // The first response's data starts after the header. With rspLen 1,024 and a
                // 16-byte header, 1,008 bytes are written at this step.
                fsDst.Write(this.RxFileBuf, hostFileLen,
                    rspLen - hostFileLen);

                currentLen += rspLen - hostFileLen;
            }
            catch (Exception e)
            {
                this.AbortRecvRspIfNeed(lastRspRecvd, timeout, cancelCheck);

                // A failed write is reported as HOST_DISK_FULL when CheckDiskFull finds too little
                // free space, and as a host I/O error otherwise. The partial file is removed
                // either way.
                if (this.CheckDiskFull(dstFileName, rspLen - hostFileLen))
                {
                    msg = Resources.MSG_GETFILE_HOST_DISK_FULL;
                    ec = UnitManageClientError.HOST_DISK_FULL;
                    errid = LibErrorInfo.UNIQUE_CODE(43);
                }
                else
                {
                    msg = Resources.MSG_GETFILE_HOST_FILE_IO_ERROR;
                    ec = UnitManageClientError.HOST_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(44);
                }

                this.CloseAndDeleteFile(fsDst);

                throw new UnitManageClientException(
                    msg, ec, LibID.UNIT_MANAGE_CLIENT, errid, e);
            }

            // Later responses carry no header and are written whole from the start of RxFileBuf.
            while (!lastRspRecvd)
            {
                if ((currentLen / rspFullLen) > (notifyedLen / rspFullLen))
                {
                    this.NotifyGetFileProgress(sender, currentLen, hostFileTotalLen);
                    notifyedLen = currentLen;
                }

                try
                {
                    // wait to receive response
                    this.Communicator.RecvNextUserDefResponse(out rspCode, this.RxFileBuf,
                        out rspLen, out lastRspRecvd, timeout, cancelCheck);
                }
                catch (Exception e)
                {
                    // false forces the abort, since after a failed receive it is unknown whether
                    // more responses remain.
                    this.AbortRecvRspIfNeed(false, timeout, cancelCheck);
                    this.CloseAndDeleteFile(fsDst);

                    throw e;
                }

                // A final error code discards what was written: the file is deleted before the
                // translated error is thrown.
                if (lastRspRecvd && rspCode != UnitFileRspCode.SUCCESS)
                {
                    this.AbortRecvRspIfNeed(lastRspRecvd, timeout, cancelCheck);
                    this.CloseAndDeleteFile(fsDst);

                    throw this.TranslateRspCodeForGetFile(rspCode);
                }

                // write file data
                try
                {
                    fsDst.Write(this.RxFileBuf, 0, rspLen);

                    currentLen += rspLen;
                }
                catch (Exception e)
                {
                    this.AbortRecvRspIfNeed(lastRspRecvd, timeout, cancelCheck);

                    // The check weighs the count written so far plus this response against the
                    // file's current length and the free space.
                    if (this.CheckDiskFull(dstFileName, currentLen + rspLen))
                    {
                        msg = Resources.MSG_GETFILE_HOST_DISK_FULL;
                        ec = UnitManageClientError.HOST_DISK_FULL;
                        errid = LibErrorInfo.UNIQUE_CODE(45);
                    }
                    else
                    {
                        msg = Resources.MSG_GETFILE_HOST_FILE_IO_ERROR;
                        ec = UnitManageClientError.HOST_FILE_IO_ERROR;
                        errid = LibErrorInfo.UNIQUE_CODE(46);
                    }

                    this.CloseAndDeleteFile(fsDst);

                    throw new UnitManageClientException(
                        msg, ec, LibID.UNIT_MANAGE_CLIENT, errid, e);
                }
            }

            try
            {
                // Closing flushes buffered data, so a full disk can first show up here. The file
                // is then deleted by path, as the stream is no longer usable.
                fsDst.Close();
            }
            catch (Exception e)
            {
                if (this.CheckDiskFull(dstFileName, currentLen))
                {
                    msg = Resources.MSG_GETFILE_HOST_DISK_FULL;
                    ec = UnitManageClientError.HOST_DISK_FULL;
                    errid = LibErrorInfo.UNIQUE_CODE(47);
                }
                else
                {
                    msg = Resources.MSG_GETFILE_HOST_FILE_IO_ERROR;
                    ec = UnitManageClientError.HOST_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(48);
                }

                try
                {
                    File.Delete(dstFileName);
                }
                catch (Exception)
                {
                }

                throw new UnitManageClientException(
                    msg, ec, LibID.UNIT_MANAGE_CLIENT, errid, e);
            }

            // The returned count is the number of bytes written. Nothing here compares it with the
            // size announced in the header.
            this.NotifyGetFileProgress(sender, currentLen, hostFileTotalLen);

            return currentLen;
        }

        /// <summary>
        /// Queues the disk-based GetFileSub. GetFileCompleted receives the byte count and a null
        /// buffer, since the buffer argument is only filled by the in-memory variant.
        /// </summary>
        public void GetFileAsync(string dstFileName, string srcFileName, bool isConfig, object sender)
        {
            this.CheckGetFileArgs(dstFileName, srcFileName);

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.CheckStatus();

                    if (this.GetFileCompleted == null)
                    {
                        throw new InvalidOperationException();
                    }

                    this.AsyncArgDstPathName = dstFileName;
                    this.AsyncArgSrcPathName = srcFileName;
                    this.AsyncArgIsConfig = isConfig;

                    this.AsyncArgSender = sender;

                    this.AsyncType = ASYNC_GET_FILE;
                    this.CancelAsyncFlag = false;
                    this.IsAsyncCompleted = false;
                    this.ExeStatus = EXE_STATUS_BUSY_ASYNC;
                }

                this.StartAsyncOperation();
            }
        }

        public void GetFileAsync(string dstFileName, string srcFileName, bool isConfig)
        {
            this.GetFileAsync(dstFileName, srcFileName, isConfig, null);
        }

        /// <summary>
        /// Worker for the disk-based GetFileAsync, with the same error and cancel reporting as the
        /// other workers.
        /// </summary>
        protected void GetFileAsyncSub()
        {
            bool csucc = true;
            bool canc = false;
            UnitManageClientException ue = null;
            long transLen = 0;

            try
            {
                transLen = this.GetFileSub(this.AsyncArgDstPathName,
                    this.AsyncArgSrcPathName, this.AsyncArgIsConfig,
                    this.PropAsyncTimeout, true, this.AsyncArgSender);

                csucc = false;
            }
            catch (UnitManageClientException uce)
            {
                ue = this.SetErrorMessageForGetFile(uce);
            }
            catch (CanceledException)
            {
                canc = true;
                csucc = false;
            }
            catch (Exception e)
            {
                ue = new UnitManageClientException(
                    Resources.MSG_GETFILE_SYSTEM_ERROR,
                    UnitManageClientError.UNKNOWN_ERROR,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(49), e);
            }
            finally
            {
                lock (this.StatusMutex)
                {
                    this.Communicator.SetCancelStatus(false);
                    this.CancelAsyncFlag = false;
                    this.IsAsyncCompleted = true;
                    this.ExeStatus = EXE_STATUS_READY;
                }
            }

            if (this.GetFileCompleted != null)
            {
                try
                {
                    this.GetFileCompleted(this.AsyncArgSender,
                        csucc, canc, ue, transLen, null);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Both paths must be non-null and non-empty. The host path is validated later by
        /// FileStream and the unit path by GetFileSub.
        /// </summary>
        private void CheckGetFileArgs(string dstFileName, string srcFileName)
        {
            if (dstFileName == null || srcFileName == null)
            {
                throw new ArgumentNullException();
            }
            if (dstFileName.Length == 0 || srcFileName.Length == 0)
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// Handler exceptions are dropped so that they cannot interrupt the receive loop.
        /// </summary>
        private void NotifyGetFileProgress(object sender, long currentSize, long totalSize)
        {
            if (this.GetFileProgressChanged != null)
            {
                try
                {
                    this.GetFileProgressChanged(sender, currentSize, totalSize);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The name is read before closing because the delete needs it. Close and delete errors are
        /// both ignored, so a failed delete leaves the partial file in place.
        /// </summary>
        private void CloseAndDeleteFile(FileStream fs)
        {
            if (fs != null)
            {
                string fName = fs.Name;

                try
                {
                    // close file
                    fs.Close();
                }
                catch (Exception)
                {
                }

                try
                {
                    // delete created file
                    File.Delete(fName);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Decides whether a failed write came from lack of space on the drive of dstFileName. It
        /// returns true when the drive has no free space, or when totalLen minus the file's current
        /// length exceeds the free space: totalLen 5,000, length 3,000 and free 1,000 gives 1,000
        /// &lt; 2,000, so true. Any exception while querying gives false.
        /// </summary>
        public bool CheckDiskFull(string dstFileName, long totalLen)
        {
            try
            {
                // Get FreeSpace
                DriveInfo dstDriveInfo =
                    new DriveInfo(Path.GetFullPath(dstFileName));

                if (dstDriveInfo.AvailableFreeSpace == 0)
                {
                    return true;
                }
                else
                {
                    // Check DiskFull
                    FileInfo dstFileInfo = new FileInfo(dstFileName);

                    // where remaining length to write is greater than free space
                    if (dstDriveInfo.AvailableFreeSpace < (totalLen - dstFileInfo.Length))
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Aborts reception only when isLastRsp is false, meaning more response parts are expected.
        /// Abort errors are ignored because this runs on error paths that already have an exception
        /// to report.
        /// </summary>
        private void AbortRecvRspIfNeed(bool isLastRsp, int timeout, bool cancelCheck)
        {
            if (!isLastRsp)
            {
                try
                {
                    // cancel response reception
                    this.Communicator.AbortRecvUserDefResponse(timeout, cancelCheck);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Relabels communicator codes from 100 to 199 with get-file texts and returns the same
        /// exception. Other codes keep their message, and a null input returns null.
        /// </summary>
        private UnitManageClientException SetErrorMessageForGetFile(
            UnitManageClientException e)
        {
            if (e == null)
            {
                return null;
            }

            if ((int)e.ErrorCode >= 100 && (int)e.ErrorCode <= 199)
            {
                string msg;
                switch (e.ErrorCode)
                {
                    case UnitManageClientError.TIMEOUT:
                        msg = Resources.MSG_GETFILE_TIMEOUT;
                        break;
                    case UnitManageClientError.IO_ERROR:
                        msg = Resources.MSG_GETFILE_IO_ERROR;
                        break;
                    case UnitManageClientError.DISCONNECTED:
                        msg = Resources.MSG_GETFILE_DISCONNECTED;
                        break;
                    case UnitManageClientError.ABORTED_BY_PEER:
                        msg = Resources.MSG_GETFILE_ABORTED_BY_PEER;
                        break;
                    case UnitManageClientError.INVALID_REQUEST:
                        msg = Resources.MSG_GETFILE_INVALID_REQ;
                        break;
                    case UnitManageClientError.INVALID_RESPONSE:
                        msg = Resources.MSG_GETFILE_INVALID_RSP;
                        break;
                    default:
                        msg = Resources.MSG_GETFILE_IO_ERROR;
                        break;
                }

                e.SetMessage(msg);
            }

            return e;
        }

        /// <summary>
        /// Unlike the put mapping, FILE_NOT_FOUND has its own error code and IS_NOT_FILE is
        /// handled. Read-only and disk-full codes have no case and fall to UNIT_FILE_IO_ERROR.
        /// </summary>
        private UnitManageClientException TranslateRspCodeForGetFile(ushort rspCode)
        {
            string msg = "";
            UnitManageClientError ec = UnitManageClientError.GENERAL_ERROR;
            ushort errid = 0;

            switch (rspCode)
            {
                case UnitFileRspCode.SUCCESS:
                    return null;

                case UnitFileRspCode.INVALID_REQUEST:
                case UnitFileRspCode.PARM_ERROR:
                    ec = UnitManageClientError.INVALID_REQUEST;
                    errid = LibErrorInfo.UNIQUE_CODE(50);
                    break;

                case UnitFileRspCode.NO_MEMORY:
                    msg = Resources.MSG_GETFILE_UNIT_NO_MEMORY;
                    ec = UnitManageClientError.UNIT_NO_MEMORY;
                    errid = LibErrorInfo.UNIQUE_CODE(51);
                    break;

                case UnitFileRspCode.FILE_IO_ERROR:
                    msg = Resources.MSG_GETFILE_UNIT_FILE_IO_ERROR;
                    ec = UnitManageClientError.UNIT_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(52);
                    break;

                case UnitFileRspCode.FILE_NOT_OPENED:
                    msg = Resources.MSG_GETFILE_UNIT_FILE_NOT_OPENED;
                    ec = UnitManageClientError.UNIT_FILE_NOT_OPENED;
                    errid = LibErrorInfo.UNIQUE_CODE(53);
                    break;

                case UnitFileRspCode.PATH_TOO_LONG:
                    msg = Resources.MSG_GETFILE_UNIT_PATH_TOO_LONG;
                    ec = UnitManageClientError.UNIT_PATH_TOO_LONG;
                    errid = LibErrorInfo.UNIQUE_CODE(54);
                    break;

                case UnitFileRspCode.BAD_PATHNAME:
                    msg = Resources.MSG_GETFILE_UNIT_BAD_PATHNAME;
                    ec = UnitManageClientError.UNIT_BAD_PATHNAME;
                    errid = LibErrorInfo.UNIQUE_CODE(55);
                    break;

                case UnitFileRspCode.FILE_NOT_FOUND:
                    msg = Resources.MSG_GETFILE_UNIT_FILE_NOT_FOUND;
                    ec = UnitManageClientError.UNIT_FILE_NOT_FOUND;
                    errid = LibErrorInfo.UNIQUE_CODE(56);
                    break;

                case UnitFileRspCode.FILE_ACCESS_DENIED:
                    msg = Resources.MSG_GETFILE_UNIT_FILE_ACCESS_DENIED;
                    ec = UnitManageClientError.UNIT_FILE_ACCESS_DENIED;
                    errid = LibErrorInfo.UNIQUE_CODE(57);
                    break;

                case UnitFileRspCode.IS_NOT_FILE:
                    msg = Resources.MSG_GETFILE_UNIT_IS_NOT_FILE;
                    ec = UnitManageClientError.UNIT_IS_NOT_FILE;
                    errid = LibErrorInfo.UNIQUE_CODE(58);
                    break;

                case UnitFileRspCode.DRV_DISABLED:
                    msg = Resources.MSG_GETFILE_UNIT_DISK_DISABLE;
                    ec = UnitManageClientError.UNIT_DISK_DISABLE;
                    errid = LibErrorInfo.UNIQUE_CODE(59);
                    break;

                default:
                    msg = Resources.MSG_GETFILE_UNIT_FILE_IO_ERROR;
                    ec = UnitManageClientError.UNIT_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(60);
                    break;
            }

            return new UnitManageClientException(
                msg, ec, LibID.UNIT_MANAGE_CLIENT, errid);
        }

        /// <summary>
        /// Downloads a unit file into a new byte array, sized from the size the unit announces in
        /// its first response, and returns it.
        /// </summary>
        public byte[] GetFile(string srcFileName, bool isConfig, object sender)
        {
            this.CheckGetFileArgs(srcFileName);

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.CheckStatus();

                    this.ExeStatus = EXE_STATUS_BUSY;
                }

                try
                {
                    return this.GetFileSub(srcFileName, isConfig, this.Timeout, false, sender);
                }
                catch (UnitManageClientException uce)
                {
                    throw this.SetErrorMessageForGetFile(uce);
                }
                catch (Exception e)
                {
                    throw new UnitManageClientException(
                        Resources.MSG_GETFILE_SYSTEM_ERROR,
                        UnitManageClientError.UNKNOWN_ERROR,
                        LibID.UNIT_MANAGE_CLIENT,
                        LibErrorInfo.UNIQUE_CODE(61), e);
                }
                finally
                {
                    lock (this.StatusMutex)
                    {
                        this.ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
        }

        public byte[] GetFile(string srcFileName, bool isConfig)
        {
            return this.GetFile(srcFileName, isConfig, null);
        }

        /// <summary>
        /// Same request and header handling as the disk variant, but the data goes into an array of
        /// hostFileTotalLen bytes. Bytes beyond that length are counted but not stored, so the
        /// returned array always has the announced size.
        /// </summary>
        public byte[] GetFileSub(string srcFileName, bool isConfig, int timeout, bool cancelCheck, object sender)
        {
            if (srcFileName.Length > MAX_UNIT_PATH_SIZE)
            {
                throw new UnitManageClientException(
                    Resources.MSG_GETFILE_UNIT_PATH_TOO_LONG,
                    UnitManageClientError.UNIT_PATH_TOO_LONG,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(62));
            }

            int txPrmLen = FilePacket.MakeGetFileReqParm(this.TxFileBuf,
                srcFileName, isConfig);

            long hostFileTotalLen = 0;
            int hostFileLen = 0;

            ushort rspCode = 0;
            int rspLen = 0;
            bool lastRspRecvd = true;

            // execute and wait for receiving the first response
            this.Communicator.ProgressChanged = null;

            try
            {
                this.Communicator.ExecUserDefRequest(
                    FilePacket.REQ_GET_FILE, this.TxFileBuf, txPrmLen,
                    true, out rspCode, this.RxFileBuf, out rspLen,
                    out lastRspRecvd, timeout, cancelCheck, null);
            }
            catch (Exception e)
            {
                throw e;
            }

            try
            {
                FilePacket.ParseGetFileRspParm(this.RxFileBuf, rspLen,
                    out hostFileTotalLen, out hostFileLen);
            }
            catch (Exception)
            {
                this.AbortRecvRspIfNeed(lastRspRecvd, timeout, cancelCheck);

                throw new UnitManageClientException(
                    UnitManageClientError.INVALID_RESPONSE,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(63));
            }

            // When the first response is both last and successful, the loop below never runs and
            // the array holds only the data of that first response.
            if (lastRspRecvd && rspCode != UnitFileRspCode.SUCCESS)
            {
                this.AbortRecvRspIfNeed(lastRspRecvd, timeout, cancelCheck);

                throw this.TranslateRspCodeForGetFile(rspCode);
            }


            byte[] buf;

            try
            {
                // A size the runtime refuses to allocate, whether too large or negative, lands in
                // the catch below. It becomes NOT_ALLOC_MEMORY after any pending reception is
                // aborted.
                buf = new byte[hostFileTotalLen];
            }
            catch (Exception)
            {
                this.AbortRecvRspIfNeed(lastRspRecvd, timeout, cancelCheck);

                throw new UnitManageClientException(
                    Resources.MSG_GETFILE_NOT_ALLOC_MEMORY,
                    UnitManageClientError.NOT_ALLOC_MEMORY,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(64));
            }

            long currentLen = 0;
            long rspFullLen = this.CalcPrgrssFileSize(hostFileTotalLen);
            long notifyedLen = 0;

            // If the first response holds more data than the announced size, the download fails
            // with UNIT_FILE_IO_ERROR before anything is copied.
            if (buf.Length < (rspLen - hostFileLen))
            {
                throw new UnitManageClientException(
                    Resources.MSG_GETFILE_UNIT_FILE_IO_ERROR,
                    UnitManageClientError.UNIT_FILE_IO_ERROR,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(77));
            }

            // The first chunk starts right after the header, as in the disk variant.
            Array.Copy(this.RxFileBuf, hostFileLen, buf, 0,
                rspLen - hostFileLen);
            currentLen += rspLen - hostFileLen;

            while (!lastRspRecvd)
            {
                if ((currentLen / rspFullLen) > (notifyedLen / rspFullLen))
                {
                    this.NotifyGetFileProgress(sender,
                        currentLen, hostFileTotalLen);
                    notifyedLen = currentLen;
                }

                try
                {
                    // wait to receive response
                    this.Communicator.RecvNextUserDefResponse(out rspCode, this.RxFileBuf,
                        out rspLen, out lastRspRecvd, timeout, cancelCheck);
                }
                catch (Exception e)
                {
                    this.AbortRecvRspIfNeed(false, timeout, cancelCheck);

                    throw e;
                }

                if (lastRspRecvd && rspCode != UnitFileRspCode.SUCCESS)
                {
                    this.AbortRecvRspIfNeed(lastRspRecvd, timeout, cancelCheck);

                    throw this.TranslateRspCodeForGetFile(rspCode);
                }

                // Copies are clamped to the space left. With a total of 100, 90 bytes stored and a
                // 20-byte response, 10 bytes are copied and currentLen becomes 110, and later
                // responses are not copied at all.
                if (currentLen < hostFileTotalLen)
                {
                    int copyLen = rspLen;
                    if (copyLen >= hostFileTotalLen - currentLen)
                    {
                        copyLen = (int)(hostFileTotalLen - currentLen);
                    }

                    // read file data
                    Array.Copy(this.RxFileBuf, 0, buf, currentLen, copyLen);
                }

                currentLen += rspLen;
            }

            this.NotifyGetFileProgress(sender, currentLen, hostFileTotalLen);

            return buf;
        }

        /// <summary>
        /// Queues the in-memory GetFileSub. GetFileCompleted then receives the array and its
        /// length.
        /// </summary>
        public void GetFileAsync(string srcFileName, bool isConfig, object sender)
        {
            this.CheckGetFileArgs(srcFileName);

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.CheckStatus();

                    if (this.GetFileCompleted == null)
                    {
                        throw new InvalidOperationException();
                    }

                    this.AsyncArgSrcPathName = srcFileName;
                    this.AsyncArgIsConfig = isConfig;

                    this.AsyncArgSender = sender;

                    this.AsyncType = ASYNC_GET_FILE_MEM;
                    this.CancelAsyncFlag = false;
                    this.IsAsyncCompleted = false;
                    this.ExeStatus = EXE_STATUS_BUSY_ASYNC;
                }

                this.StartAsyncOperation();
            }
        }

        public void GetFileAsync(string srcFileName, bool isConfig)
        {
            this.GetFileAsync(srcFileName, isConfig, null);
        }

        /// <summary>
        /// transLen is the array length, which is the size announced by the unit rather than the
        /// number of bytes received.
        /// </summary>
        protected void GetFileMemAsyncSub()
        {
            bool csucc = true;
            bool canc = false;
            UnitManageClientException ue = null;
            byte[] buf = null;
            long transLen = 0;

            try
            {
                buf = this.GetFileSub(this.AsyncArgSrcPathName,
                    this.AsyncArgIsConfig, this.PropAsyncTimeout, true, this.AsyncArgSender);

                transLen = buf.Length;

                csucc = false;
            }
            catch (UnitManageClientException uce)
            {
                ue = this.SetErrorMessageForGetFile(uce);
            }
            catch (CanceledException)
            {
                canc = true;
                csucc = false;
            }
            catch (Exception e)
            {
                ue = new UnitManageClientException(
                    Resources.MSG_GETFILE_SYSTEM_ERROR,
                    UnitManageClientError.UNKNOWN_ERROR,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(65), e);
            }
            finally
            {
                lock (this.StatusMutex)
                {
                    this.Communicator.SetCancelStatus(false);
                    this.CancelAsyncFlag = false;
                    this.IsAsyncCompleted = true;
                    this.ExeStatus = EXE_STATUS_READY;
                }
            }

            if (this.GetFileCompleted != null)
            {
                try
                {
                    this.GetFileCompleted(this.AsyncArgSender,
                        csucc, canc, ue, transLen, buf);
                }
                catch (Exception)
                {
                }
            }
        }

        private void CheckGetFileArgs(string srcFileName)
        {
            if (srcFileName == null)
            {
                throw new ArgumentNullException();
            }

            if (srcFileName.Length == 0)
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// Returns the entries of a unit directory, or null when the unit reports none.
        /// </summary>
        public UnitFileInfo[] GetFileList(string dirName, bool isConfig, object sender)
        {
            this.CheckGetFileListArgs(dirName);

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.CheckStatus();

                    this.ExeStatus = EXE_STATUS_BUSY;
                }

                try
                {
                    return this.GetFileListSub(dirName, isConfig, this.Timeout, false, sender);
                }
                catch (UnitManageClientException uce)
                {
                    throw this.SetErrorMessageForGetFileList(uce);
                }
                catch (Exception e)
                {
                    throw new UnitManageClientException(
                        Resources.MSG_GETFILELIST_SYSTEM_ERROR,
                        UnitManageClientError.UNKNOWN_ERROR,
                        LibID.UNIT_MANAGE_CLIENT,
                        LibErrorInfo.UNIQUE_CODE(66), e);
                }
                finally
                {
                    lock (this.StatusMutex)
                    {
                        this.ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
        }

        public UnitFileInfo[] GetFileList(string dirName, bool isConfig)
        {
            return this.GetFileList(dirName, isConfig, null);
        }

        /// <summary>
        /// Each response carries a batch of entries, which ParseGetFileListRspParm appends to one
        /// list. Progress is reported each time the count passes a multiple of 100, and once at the
        /// end with the total.
        /// </summary>
        public UnitFileInfo[] GetFileListSub(string dirName, bool isConfig, int timeout, bool cancelCheck, object sender)
        {
            if (dirName.Length > MAX_UNIT_PATH_SIZE)
            {
                throw new UnitManageClientException(
                    Resources.MSG_GETFILELIST_UNIT_PATH_TOO_LONG,
                    UnitManageClientError.UNIT_PATH_TOO_LONG,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(67));
            }

            int txPrmLen = FilePacket.MakeGetFileListReqParm(this.TxFileBuf,
                dirName, isConfig);

            ushort rspCode = 0;
            int rspLen = 0;
            bool lastRspRecvd = true;

            // execute and wait for receiving the first response
            this.Communicator.ProgressChanged = null;

            try
            {
                this.Communicator.ExecUserDefRequest(
                    FilePacket.REQ_GET_FILE_LIST, this.TxFileBuf, txPrmLen,
                    true, out rspCode, this.RxFileBuf, out rspLen,
                    out lastRspRecvd, timeout, cancelCheck, null);
            }
            catch (Exception e)
            {
                throw e;
            }

            List<UnitFileInfo> fileList = new List<UnitFileInfo>();

            // Here the response code is checked before parsing, unlike in GetFileSub, so an error
            // response is never parsed as entries.
            if (lastRspRecvd && rspCode != UnitFileRspCode.SUCCESS)
            {
                this.AbortRecvRspIfNeed(lastRspRecvd, timeout, cancelCheck);

                throw this.TranslateRspCodeForGetFileList(rspCode);
            }

            try
            {
                FilePacket.ParseGetFileListRspParm(this.RxFileBuf, rspLen, fileList);
            }
            catch (Exception)
            {
                this.AbortRecvRspIfNeed(lastRspRecvd, timeout, cancelCheck);

                throw new UnitManageClientException(
                    UnitManageClientError.INVALID_RESPONSE,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(68));
            }

            int currentCount = 0;
            int granularity = 100;
            int notifyedCount = 0;

            while (!lastRspRecvd)
            {
                currentCount = fileList.Count;

                // Counts of 80, 150 and 230 give steps 0, 1 and 2, so events fire at 150 and at
                // 230 but not at 80.
                if ((currentCount / granularity) > (notifyedCount / granularity))
                {
                    this.NotifyGetFileListProgress(sender, currentCount);
                    notifyedCount = currentCount;
                }

                try
                {
                    // wait to receive response
                    this.Communicator.RecvNextUserDefResponse(out rspCode,
                        this.RxFileBuf, out rspLen, out lastRspRecvd, timeout, cancelCheck);
                }
                catch (Exception e)
                {
                    this.AbortRecvRspIfNeed(false, timeout, cancelCheck);

                    throw e;
                }

                if (lastRspRecvd && rspCode != UnitFileRspCode.SUCCESS)
                {
                    this.AbortRecvRspIfNeed(lastRspRecvd, timeout, cancelCheck);

                    throw this.TranslateRspCodeForGetFileList(rspCode);
                }

                try
                {
                    FilePacket.ParseGetFileListRspParm(this.RxFileBuf, rspLen, fileList);
                }
                catch (Exception)
                {
                    this.AbortRecvRspIfNeed(lastRspRecvd, timeout, cancelCheck);

                    throw new UnitManageClientException(
                        UnitManageClientError.INVALID_RESPONSE,
                        LibID.UNIT_MANAGE_CLIENT,
                        LibErrorInfo.UNIQUE_CODE(69));
                }

            }
            this.NotifyGetFileListProgress(sender, fileList.Count);

            // An empty result is returned as null, not as an empty array, so callers must test for
            // null.
            if (fileList.Count > 0)
            {
                return fileList.ToArray();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The directory name travels to the worker in AsyncArgDstPathName.
        /// </summary>
        public void GetFileListAsync(string dirName, bool isConfig, object sender)
        {
            this.CheckGetFileListArgs(dirName);

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.CheckStatus();

                    if (this.GetFileListCompleted == null)
                    {
                        throw new InvalidOperationException();
                    }

                    this.AsyncArgDstPathName = dirName;
                    this.AsyncArgIsConfig = isConfig;

                    this.AsyncArgSender = sender;

                    this.AsyncType = ASYNC_GET_FILE_LIST;
                    this.CancelAsyncFlag = false;
                    this.IsAsyncCompleted = false;
                    this.ExeStatus = EXE_STATUS_BUSY_ASYNC;
                }

                this.StartAsyncOperation();
            }
        }

        public void GetFileListAsync(string dirName, bool isConfig)
        {
            this.GetFileListAsync(dirName, isConfig, null);
        }

        /// <summary>
        /// fileList reaches GetFileListCompleted as null both on failure and when the directory is
        /// empty. The error and cancel flags tell the cases apart.
        /// </summary>
        protected void GetFileListAsyncSub()
        {
            bool csucc = true;
            bool canc = false;
            UnitManageClientException ue = null;
            UnitFileInfo[] fileList = null;

            try
            {
                fileList = this.GetFileListSub(this.AsyncArgDstPathName,
                    this.AsyncArgIsConfig, this.PropAsyncTimeout, true, this.AsyncArgSender);

                csucc = false;
            }
            catch (UnitManageClientException uce)
            {
                ue = this.SetErrorMessageForGetFileList(uce);
            }
            catch (CanceledException)
            {
                canc = true;
                csucc = false;
            }
            catch (Exception e)
            {
                ue = new UnitManageClientException(
                    Resources.MSG_GETFILELIST_SYSTEM_ERROR,
                    UnitManageClientError.UNKNOWN_ERROR,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(70), e);
            }
            finally
            {
                lock (this.StatusMutex)
                {
                    this.Communicator.SetCancelStatus(false);
                    this.CancelAsyncFlag = false;
                    this.IsAsyncCompleted = true;
                    this.ExeStatus = EXE_STATUS_READY;
                }
            }

            if (this.GetFileListCompleted != null)
            {
                try
                {
                    this.GetFileListCompleted(this.AsyncArgSender,
                        csucc, canc, ue, fileList);
                }
                catch (Exception)
                {
                }
            }
        }

        private void CheckGetFileListArgs(string dirName)
        {
            if (dirName == null)
            {
                throw new ArgumentNullException();
            }

            if (dirName.Length == 0)
            {
                throw new ArgumentException();
            }
        }

        private void NotifyGetFileListProgress(object sender, int fileCount)
        {
            if (this.GetFileListProgressChanged != null)
            {
                try
                {
                    this.GetFileListProgressChanged(sender, fileCount);
                }
                catch (Exception)
                {
                }
            }
        }

        private UnitManageClientException SetErrorMessageForGetFileList(
            UnitManageClientException e)
        {
            if (e == null)
            {
                return null;
            }

            if ((int)e.ErrorCode >= 100 && (int)e.ErrorCode <= 199)
            {
                string msg;
                switch (e.ErrorCode)
                {
                    case UnitManageClientError.TIMEOUT:
                        msg = Resources.MSG_GETFILELIST_TIMEOUT;
                        break;
                    case UnitManageClientError.IO_ERROR:
                        msg = Resources.MSG_GETFILELIST_IO_ERROR;
                        break;
                    case UnitManageClientError.DISCONNECTED:
                        msg = Resources.MSG_GETFILELIST_DISCONNECTED;
                        break;
                    case UnitManageClientError.ABORTED_BY_PEER:
                        msg = Resources.MSG_GETFILELIST_ABORTED_BY_PEER;
                        break;
                    case UnitManageClientError.INVALID_REQUEST:
                        msg = Resources.MSG_GETFILELIST_INVALID_REQ;
                        break;
                    case UnitManageClientError.INVALID_RESPONSE:
                        msg = Resources.MSG_GETFILELIST_INVALID_RSP;
                        break;
                    default:
                        msg = Resources.MSG_GETFILELIST_IO_ERROR;
                        break;
                }

                e.SetMessage(msg);
            }

            return e;
        }

        /// <summary>
        /// Has an IS_NOT_DIR case for a path that is not a directory. FILE_NOT_FOUND has its own
        /// code, as in the get-file mapping.
        /// </summary>
        private UnitManageClientException TranslateRspCodeForGetFileList(ushort rspCode)
        {
            string msg = "";
            UnitManageClientError ec = UnitManageClientError.GENERAL_ERROR;
            ushort errid = 0;

            switch (rspCode)
            {
                case UnitFileRspCode.SUCCESS:
                    return null;

                case UnitFileRspCode.INVALID_REQUEST:
                case UnitFileRspCode.PARM_ERROR:
                    ec = UnitManageClientError.INVALID_REQUEST;
                    errid = LibErrorInfo.UNIQUE_CODE(71);
                    break;

                case UnitFileRspCode.NO_MEMORY:
                    msg = Resources.MSG_GETFILELIST_UNIT_NO_MEMORY;
                    ec = UnitManageClientError.UNIT_NO_MEMORY;
                    errid = LibErrorInfo.UNIQUE_CODE(72);
                    break;

                case UnitFileRspCode.FILE_IO_ERROR:
                    msg = Resources.MSG_GETFILELIST_UNIT_FILE_IO_ERROR;
                    ec = UnitManageClientError.UNIT_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(73);
                    break;

                case UnitFileRspCode.FILE_NOT_OPENED:
                    msg = Resources.MSG_GETFILELIST_UNIT_FILE_NOT_OPENED;
                    ec = UnitManageClientError.UNIT_FILE_NOT_OPENED;
                    errid = LibErrorInfo.UNIQUE_CODE(74);
                    break;

                case UnitFileRspCode.PATH_TOO_LONG:
                    msg = Resources.MSG_GETFILELIST_UNIT_PATH_TOO_LONG;
                    ec = UnitManageClientError.UNIT_PATH_TOO_LONG;
                    errid = LibErrorInfo.UNIQUE_CODE(75);
                    break;

                case UnitFileRspCode.BAD_PATHNAME:
                    msg = Resources.MSG_GETFILELIST_UNIT_BAD_PATHNAME;
                    ec = UnitManageClientError.UNIT_BAD_PATHNAME;
                    errid = LibErrorInfo.UNIQUE_CODE(76);
                    break;

                case UnitFileRspCode.FILE_NOT_FOUND:
                    msg = Resources.MSG_GETFILELIST_UNIT_FILE_NOT_FOUND;
                    ec = UnitManageClientError.UNIT_FILE_NOT_FOUND;
                    errid = LibErrorInfo.UNIQUE_CODE(77);
                    break;

                case UnitFileRspCode.FILE_ACCESS_DENIED:
                    msg = Resources.MSG_GETFILELIST_UNIT_FILE_ACCESS_DENIED;
                    ec = UnitManageClientError.UNIT_FILE_ACCESS_DENIED;
                    errid = LibErrorInfo.UNIQUE_CODE(78);
                    break;

                case UnitFileRspCode.IS_NOT_DIR:
                    msg = Resources.MSG_GETFILELIST_UNIT_IS_NOT_DIR;
                    ec = UnitManageClientError.UNIT_IS_NOT_DIR;
                    errid = LibErrorInfo.UNIQUE_CODE(79);
                    break;

                case UnitFileRspCode.DRV_DISABLED:
                    msg = Resources.MSG_GETFILELIST_UNIT_DISK_DISABLE;
                    ec = UnitManageClientError.UNIT_DISK_DISABLE;
                    errid = LibErrorInfo.UNIQUE_CODE(80);
                    break;

                default:
                    msg = Resources.MSG_GETFILELIST_UNIT_FILE_IO_ERROR;
                    ec = UnitManageClientError.UNIT_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(81);
                    break;
            }

            return new UnitManageClientException(
                msg, ec, LibID.UNIT_MANAGE_CLIENT, errid);
        }

        /// <summary>
        /// Deletes a unit file synchronously. Unlike the other file operations, it forwards the
        /// communicator's progress through NotifyDeleteFileProgress.
        /// </summary>
        public void DeleteFile(string pathName, bool isConfig, object sender)
        {
            this.CheckDeleteFileArgs(pathName);

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.CheckStatus();

                    this.ExeStatus = EXE_STATUS_BUSY;
                }

                try
                {
                    this.DeleteFileSub(pathName, isConfig, this.Timeout, false, sender);
                }
                catch (UnitManageClientException uce)
                {
                    throw this.SetErrorMessageForDeleteFile(uce);
                }
                catch (Exception e)
                {
                    throw new UnitManageClientException(
                        Resources.MSG_DELFILE_SYSTEM_ERROR,
                        UnitManageClientError.UNKNOWN_ERROR,
                        LibID.UNIT_MANAGE_CLIENT,
                        LibErrorInfo.UNIQUE_CODE(82), e);
                }
                finally
                {
                    lock (this.StatusMutex)
                    {
                        this.ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
        }

        public void DeleteFile(string pathName, bool isConfig)
        {
            this.DeleteFile(pathName, isConfig, null);
        }

        /// <summary>
        /// A single request and response, in which only the response code is examined and any
        /// response data is ignored.
        /// </summary>
        public void DeleteFileSub(string pathName, bool isConfig, int timeout, bool cancelCheck, object sender)
        {
            if (pathName.Length > MAX_UNIT_PATH_SIZE)
            {
                throw new UnitManageClientException(
                    Resources.MSG_DELFILE_UNIT_PATH_TOO_LONG,
                    UnitManageClientError.UNIT_PATH_TOO_LONG,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(83));
            }

            int txPrmLen = FilePacket.MakeDeleteFileReqParm(this.TxFileBuf, pathName, isConfig);

            ushort rspCode = 0;
            int rspLen = 0;
            bool lastRspRecvd = true;

            // execute and wait for receiving response
            this.Communicator.ProgressChanged = this.DelFilePrgrssHandler;
            try
            {
                // DelFilePrgrssHandler stays attached to the communicator after this call until
                // the next operation assigns its own value to ProgressChanged.
                this.Communicator.ExecUserDefRequest(
                    FilePacket.REQ_DELETE_FILE, this.TxFileBuf, txPrmLen,
                    true, out rspCode, this.RxFileBuf, out rspLen,
                    out lastRspRecvd, timeout, cancelCheck, null);
            }
            catch (Exception e)
            {
                throw e;
            }

            if (rspCode != UnitFileRspCode.SUCCESS)
            {
                throw this.TranslateRspCodeForDeleteFile(rspCode);
            }
        }

        /// <summary>
        /// Queues DeleteFileSub with the path stored in AsyncArgDstPathName.
        /// </summary>
        public void DeleteFileAsync(string pathName, bool isConfig, object sender)
        {
            this.CheckDeleteFileArgs(pathName);

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.CheckStatus();

                    if (this.DeleteFileCompleted == null)
                    {
                        throw new InvalidOperationException();
                    }

                    this.AsyncArgDstPathName = pathName;
                    this.AsyncArgIsConfig = isConfig;

                    this.AsyncArgSender = sender;

                    this.AsyncType = ASYNC_DELETE_FILE;
                    this.CancelAsyncFlag = false;
                    this.IsAsyncCompleted = false;
                    this.ExeStatus = EXE_STATUS_BUSY_ASYNC;
                }

                this.StartAsyncOperation();
            }
        }

        public void DeleteFileAsync(string pathName, bool isConfig)
        {
            this.DeleteFileAsync(pathName, isConfig, null);
        }

        /// <summary>
        /// A delete has no result, so DeleteFileCompleted receives only the sender, the error flag,
        /// the cancel flag and the exception.
        /// </summary>
        protected void DeleteFileAsyncSub()
        {
            bool csucc = true;
            bool canc = false;
            UnitManageClientException ue = null;

            try
            {
                this.DeleteFileSub(this.AsyncArgDstPathName,
                    this.AsyncArgIsConfig, this.PropAsyncTimeout, true, this.AsyncArgSender);

                csucc = false;
            }
            catch (UnitManageClientException uce)
            {
                ue = this.SetErrorMessageForDeleteFile(uce);
            }
            catch (CanceledException)
            {
                canc = true;
                csucc = false;
            }
            catch (Exception e)
            {
                ue = new UnitManageClientException(
                    Resources.MSG_DELFILE_SYSTEM_ERROR,
                    UnitManageClientError.UNKNOWN_ERROR,
                    LibID.UNIT_MANAGE_CLIENT,
                    LibErrorInfo.UNIQUE_CODE(84), e);
            }
            finally
            {
                lock (this.StatusMutex)
                {
                    this.Communicator.SetCancelStatus(false);
                    this.CancelAsyncFlag = false;
                    this.IsAsyncCompleted = true;
                    this.ExeStatus = EXE_STATUS_READY;
                }
            }

            if (this.DeleteFileCompleted != null)
            {
                try
                {
                    this.DeleteFileCompleted(this.AsyncArgSender,
                        csucc, canc, ue);
                }
                catch (Exception)
                {
                }
            }
        }

        private void CheckDeleteFileArgs(string dirName)
        {
            if (dirName == null)
            {
                throw new ArgumentNullException();
            }

            if (dirName.Length == 0)
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// Matches the communicator's progress signature but passes only currentValue on;
        /// totalValue is dropped.
        /// </summary>
        private void NotifyDeleteFileProgress(object sender, int currentValue, int totalValue)
        {
            if (this.DeleteFileProgressChanged != null)
            {
                try
                {
                    this.DeleteFileProgressChanged(sender, currentValue);
                }
                catch (Exception)
                {
                }
            }
        }

        private UnitManageClientException SetErrorMessageForDeleteFile(
            UnitManageClientException e)
        {
            if (e == null)
            {
                return null;
            }

            if ((int)e.ErrorCode >= 100 && (int)e.ErrorCode <= 199)
            {
                string msg;
                switch (e.ErrorCode)
                {
                    case UnitManageClientError.TIMEOUT:
                        msg = Resources.MSG_DELFILE_TIMEOUT;
                        break;
                    case UnitManageClientError.IO_ERROR:
                        msg = Resources.MSG_DELFILE_IO_ERROR;
                        break;
                    case UnitManageClientError.DISCONNECTED:
                        msg = Resources.MSG_DELFILE_DISCONNECTED;
                        break;
                    case UnitManageClientError.ABORTED_BY_PEER:
                        msg = Resources.MSG_DELFILE_ABORTED_BY_PEER;
                        break;
                    case UnitManageClientError.INVALID_REQUEST:
                        msg = Resources.MSG_DELFILE_INVALID_REQ;
                        break;
                    case UnitManageClientError.INVALID_RESPONSE:
                        msg = Resources.MSG_DELFILE_INVALID_RSP;
                        break;
                    default:
                        msg = Resources.MSG_DELFILE_IO_ERROR;
                        break;
                }

                e.SetMessage(msg);
            }

            return e;
        }

        /// <summary>
        /// Has no cases for FILE_NOT_OPENED or IS_NOT_FILE. Those codes fall to UNIT_FILE_IO_ERROR
        /// with the delete I/O text.
        /// </summary>
        private UnitManageClientException TranslateRspCodeForDeleteFile(ushort rspCode)
        {
            string msg = "";
            UnitManageClientError ec = UnitManageClientError.GENERAL_ERROR;
            ushort errid = 0;

            switch (rspCode)
            {
                case UnitFileRspCode.SUCCESS:
                    return null;

                case UnitFileRspCode.INVALID_REQUEST:
                case UnitFileRspCode.PARM_ERROR:
                    ec = UnitManageClientError.INVALID_REQUEST;
                    errid = LibErrorInfo.UNIQUE_CODE(85);
                    break;

                case UnitFileRspCode.NO_MEMORY:
                    msg = Resources.MSG_DELFILE_UNIT_NO_MEMORY;
                    ec = UnitManageClientError.UNIT_NO_MEMORY;
                    errid = LibErrorInfo.UNIQUE_CODE(86);
                    break;

                case UnitFileRspCode.FILE_IO_ERROR:
                    msg = Resources.MSG_DELFILE_UNIT_FILE_IO_ERROR;
                    ec = UnitManageClientError.UNIT_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(87);
                    break;

                case UnitFileRspCode.PATH_TOO_LONG:
                    msg = Resources.MSG_DELFILE_UNIT_PATH_TOO_LONG;
                    ec = UnitManageClientError.UNIT_PATH_TOO_LONG;
                    errid = LibErrorInfo.UNIQUE_CODE(88);
                    break;

                case UnitFileRspCode.BAD_PATHNAME:
                    msg = Resources.MSG_DELFILE_UNIT_BAD_PATHNAME;
                    ec = UnitManageClientError.UNIT_BAD_PATHNAME;
                    errid = LibErrorInfo.UNIQUE_CODE(89);
                    break;

                case UnitFileRspCode.FILE_NOT_FOUND:
                    msg = Resources.MSG_DELFILE_UNIT_FILE_NOT_FOUND;
                    ec = UnitManageClientError.UNIT_FILE_NOT_FOUND;
                    errid = LibErrorInfo.UNIQUE_CODE(90);
                    break;

                case UnitFileRspCode.FILE_ACCESS_DENIED:
                    msg = Resources.MSG_DELFILE_UNIT_FILE_ACCESS_DENIED;
                    ec = UnitManageClientError.UNIT_FILE_ACCESS_DENIED;
                    errid = LibErrorInfo.UNIQUE_CODE(91);
                    break;

                case UnitFileRspCode.DRV_DISABLED:
                    msg = Resources.MSG_DELFILE_UNIT_DISK_DISABLE;
                    ec = UnitManageClientError.UNIT_DISK_DISABLE;
                    errid = LibErrorInfo.UNIQUE_CODE(92);
                    break;

                default:
                    msg = Resources.MSG_DELFILE_UNIT_FILE_IO_ERROR;
                    ec = UnitManageClientError.UNIT_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(93);
                    break;
            }

            return new UnitManageClientException(
                msg, ec, LibID.UNIT_MANAGE_CLIENT, errid);
        }

        /// <summary>
        /// Creates a directory on the unit synchronously, with no async form. The path length check
        /// runs inside the try, so its exception also passes through SetErrorMessageForMakeDir.
        /// </summary>
        public void MakeDir(string dirName, bool isConfig)
        {
            this.CheckMakeDirArgs(dirName);

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.CheckStatus();

                    this.ExeStatus = EXE_STATUS_BUSY;
                }

                try
                {
                    if (dirName.Length > MAX_UNIT_PATH_SIZE)
                    {
                        throw new UnitManageClientException(
                            Resources.MSG_MKDIR_UNIT_PATH_TOO_LONG,
                            UnitManageClientError.UNIT_PATH_TOO_LONG,
                            LibID.UNIT_MANAGE_CLIENT,
                            LibErrorInfo.UNIQUE_CODE(94));
                    }

                    int txPrmLen = FilePacket.MakeMkDirReqParm(this.TxFileBuf, dirName, isConfig);

                    ushort rspCode = 0;
                    int rspLen = 0;
                    bool lastRspRecvd = true;

                    // execute and wait for receiving response
                    this.Communicator.ProgressChanged = null;
                    // A single-part request whose response supplies only a code.
                    this.Communicator.ExecUserDefRequest(
                        FilePacket.REQ_MAKE_DIR, this.TxFileBuf, txPrmLen,
                        true, out rspCode, this.RxFileBuf, out rspLen,
                        out lastRspRecvd, this.Timeout, false, null);

                    if (rspCode != UnitFileRspCode.SUCCESS)
                    {
                        throw this.TranslateRspCodeForMakeDir(rspCode);
                    }
                }
                catch (UnitManageClientException uce)
                {
                    throw this.SetErrorMessageForMakeDir(uce);
                }
                catch (Exception e)
                {
                    throw new UnitManageClientException(
                        Resources.MSG_MKDIR_SYSTEM_ERROR,
                        UnitManageClientError.UNKNOWN_ERROR,
                        LibID.UNIT_MANAGE_CLIENT,
                        LibErrorInfo.UNIQUE_CODE(95), e);
                }
                finally
                {
                    lock (this.StatusMutex)
                    {
                        this.ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
        }

        private void CheckMakeDirArgs(string dirName)
        {
            if (dirName == null)
            {
                throw new ArgumentNullException();
            }

            if (dirName.Length == 0)
            {
                throw new ArgumentException();
            }
        }

        private UnitManageClientException SetErrorMessageForMakeDir(
            UnitManageClientException e)
        {
            if (e == null)
            {
                return null;
            }

            if ((int)e.ErrorCode >= 100 && (int)e.ErrorCode <= 199)
            {
                string msg;
                switch (e.ErrorCode)
                {
                    case UnitManageClientError.TIMEOUT:
                        msg = Resources.MSG_MKDIR_TIMEOUT;
                        break;
                    case UnitManageClientError.IO_ERROR:
                        msg = Resources.MSG_MKDIR_IO_ERROR;
                        break;
                    case UnitManageClientError.DISCONNECTED:
                        msg = Resources.MSG_MKDIR_DISCONNECTED;
                        break;
                    case UnitManageClientError.ABORTED_BY_PEER:
                        msg = Resources.MSG_MKDIR_ABORTED_BY_PEER;
                        break;
                    case UnitManageClientError.INVALID_REQUEST:
                        msg = Resources.MSG_MKDIR_INVALID_REQ;
                        break;
                    case UnitManageClientError.INVALID_RESPONSE:
                        msg = Resources.MSG_MKDIR_INVALID_RSP;
                        break;
                    default:
                        msg = Resources.MSG_MKDIR_IO_ERROR;
                        break;
                }

                e.SetMessage(msg);
            }

            return e;
        }

        /// <summary>
        /// FILE_EXIST maps to UNIT_DIR_EXIST here, while the rename mapping turns the same unit
        /// code into UNIT_FILE_EXIST. DISK_FULL has its own case, as in the put mapping.
        /// </summary>
        private UnitManageClientException TranslateRspCodeForMakeDir(ushort rspCode)
        {
            string msg = "";
            UnitManageClientError ec = UnitManageClientError.GENERAL_ERROR;
            ushort errid = 0;

            switch (rspCode)
            {
                case UnitFileRspCode.SUCCESS:
                    return null;

                case UnitFileRspCode.INVALID_REQUEST:
                case UnitFileRspCode.PARM_ERROR:
                    ec = UnitManageClientError.INVALID_REQUEST;
                    errid = LibErrorInfo.UNIQUE_CODE(96);
                    break;

                case UnitFileRspCode.NO_MEMORY:
                    msg = Resources.MSG_MKDIR_UNIT_NO_MEMORY;
                    ec = UnitManageClientError.UNIT_NO_MEMORY;
                    errid = LibErrorInfo.UNIQUE_CODE(97);
                    break;

                case UnitFileRspCode.FILE_IO_ERROR:
                    msg = Resources.MSG_MKDIR_UNIT_FILE_IO_ERROR;
                    ec = UnitManageClientError.UNIT_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(98);
                    break;

                case UnitFileRspCode.PATH_TOO_LONG:
                    msg = Resources.MSG_MKDIR_UNIT_PATH_TOO_LONG;
                    ec = UnitManageClientError.UNIT_PATH_TOO_LONG;
                    errid = LibErrorInfo.UNIQUE_CODE(99);
                    break;

                case UnitFileRspCode.BAD_PATHNAME:
                    msg = Resources.MSG_MKDIR_UNIT_BAD_PATHNAME;
                    ec = UnitManageClientError.UNIT_BAD_PATHNAME;
                    errid = LibErrorInfo.UNIQUE_CODE(100);
                    break;

                case UnitFileRspCode.FILE_NOT_FOUND:
                    msg = Resources.MSG_MKDIR_UNIT_FILE_NOT_FOUND;
                    ec = UnitManageClientError.UNIT_FILE_NOT_FOUND;
                    errid = LibErrorInfo.UNIQUE_CODE(101);
                    break;

                case UnitFileRspCode.FILE_ACCESS_DENIED:
                    msg = Resources.MSG_MKDIR_UNIT_FILE_ACCESS_DENIED;
                    ec = UnitManageClientError.UNIT_FILE_ACCESS_DENIED;
                    errid = LibErrorInfo.UNIQUE_CODE(102);
                    break;

                case UnitFileRspCode.IS_NOT_DIR:
                    msg = Resources.MSG_MKDIR_UNIT_IS_NOT_DIR;
                    ec = UnitManageClientError.UNIT_IS_NOT_DIR;
                    errid = LibErrorInfo.UNIQUE_CODE(103);
                    break;

                case UnitFileRspCode.FILE_EXIST:
                    msg = Resources.MSG_MKDIR_UNIT_FILE_EXIST;
                    ec = UnitManageClientError.UNIT_DIR_EXIST;
                    errid = LibErrorInfo.UNIQUE_CODE(104);
                    break;

                case UnitFileRspCode.DISK_FULL:
                    msg = Resources.MSG_MKDIR_UNIT_DISK_FULL;
                    ec = UnitManageClientError.UNIT_DISK_FULL;
                    errid = LibErrorInfo.UNIQUE_CODE(105);
                    break;

                case UnitFileRspCode.DRV_DISABLED:
                    msg = Resources.MSG_MKDIR_UNIT_DISK_DISABLE;
                    ec = UnitManageClientError.UNIT_DISK_DISABLE;
                    errid = LibErrorInfo.UNIQUE_CODE(106);
                    break;

                default:
                    msg = Resources.MSG_MKDIR_UNIT_FILE_IO_ERROR;
                    ec = UnitManageClientError.UNIT_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(107);
                    break;
            }

            return new UnitManageClientException(
                msg, ec, LibID.UNIT_MANAGE_CLIENT, errid);
        }

        /// <summary>
        /// Renames a unit path. Both the old and the new name must stay within the unit path limit.
        /// </summary>
        public void RenameFile(string pathName, string newName, bool isConfig)
        {
            this.CheckRenameFileArgs(pathName, newName);

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.CheckStatus();

                    this.ExeStatus = EXE_STATUS_BUSY;
                }

                try
                {
                    if (pathName.Length > MAX_UNIT_PATH_SIZE || 
                        newName.Length > MAX_UNIT_PATH_SIZE )
                    {
                        throw new UnitManageClientException(
                            Resources.MSG_RENFILE_UNIT_PATH_TOO_LONG,
                            UnitManageClientError.UNIT_PATH_TOO_LONG,
                            LibID.UNIT_MANAGE_CLIENT,
                            LibErrorInfo.UNIQUE_CODE(108));
                    }

                    int txPrmLen = FilePacket.MakeRenameFileReqParm(this.TxFileBuf, 
                        pathName, newName, isConfig);

                    ushort rspCode = 0;
                    int rspLen = 0;
                    bool lastRspRecvd = true;

                    // execute and wait for receiving response
                    this.Communicator.ProgressChanged = null;
                    this.Communicator.ExecUserDefRequest(
                        FilePacket.REQ_RENAME_FILE, this.TxFileBuf, txPrmLen,
                        true, out rspCode, this.RxFileBuf, out rspLen,
                        out lastRspRecvd, this.Timeout, false, null);

                    if (rspCode != UnitFileRspCode.SUCCESS)
                    {
                        throw this.TranslateRspCodeForRenameFile(rspCode);
                    }
                }
                catch (UnitManageClientException uce)
                {
                    throw this.SetErrorMessageForRenameFile(uce);
                }
                catch (Exception e)
                {
                    throw new UnitManageClientException(
                        Resources.MSG_RENFILE_SYSTEM_ERROR,
                        UnitManageClientError.UNKNOWN_ERROR,
                        LibID.UNIT_MANAGE_CLIENT,
                        LibErrorInfo.UNIQUE_CODE(109), e);
                }
                finally
                {
                    lock (this.StatusMutex)
                    {
                        this.ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
        }

        private void CheckRenameFileArgs(string pathName, string newName)
        {
            if (pathName == null || newName == null)
            {
                throw new ArgumentNullException();
            }

            if (pathName.Length == 0 || newName.Length == 0)
            {
                throw new ArgumentException();
            }
        }

        private UnitManageClientException SetErrorMessageForRenameFile(
            UnitManageClientException e)
        {
            if (e == null)
            {
                return null;
            }

            if ((int)e.ErrorCode >= 100 && (int)e.ErrorCode <= 199)
            {
                string msg;
                switch (e.ErrorCode)
                {
                    case UnitManageClientError.TIMEOUT:
                        msg = Resources.MSG_RENFILE_TIMEOUT;
                        break;
                    case UnitManageClientError.IO_ERROR:
                        msg = Resources.MSG_RENFILE_IO_ERROR;
                        break;
                    case UnitManageClientError.DISCONNECTED:
                        msg = Resources.MSG_RENFILE_DISCONNECTED;
                        break;
                    case UnitManageClientError.ABORTED_BY_PEER:
                        msg = Resources.MSG_RENFILE_ABORTED_BY_PEER;
                        break;
                    case UnitManageClientError.INVALID_REQUEST:
                        msg = Resources.MSG_RENFILE_INVALID_REQ;
                        break;
                    case UnitManageClientError.INVALID_RESPONSE:
                        msg = Resources.MSG_RENFILE_INVALID_RSP;
                        break;
                    default:
                        msg = Resources.MSG_RENFILE_IO_ERROR;
                        break;
                }

                e.SetMessage(msg);
            }

            return e;
        }

        /// <summary>
        /// Handles FILE_EXIST as UNIT_FILE_EXIST, for a target name that is already in use. Unknown
        /// codes become UNIT_FILE_IO_ERROR.
        /// </summary>
        private UnitManageClientException TranslateRspCodeForRenameFile(ushort rspCode)
        {
            string msg = "";
            UnitManageClientError ec = UnitManageClientError.GENERAL_ERROR;
            ushort errid = 0;

            switch (rspCode)
            {
                case UnitFileRspCode.SUCCESS:
                    return null;

                case UnitFileRspCode.INVALID_REQUEST:
                case UnitFileRspCode.PARM_ERROR:
                    ec = UnitManageClientError.INVALID_REQUEST;
                    errid = LibErrorInfo.UNIQUE_CODE(110);
                    break;

                case UnitFileRspCode.NO_MEMORY:
                    msg = Resources.MSG_RENFILE_UNIT_NO_MEMORY;
                    ec = UnitManageClientError.UNIT_NO_MEMORY;
                    errid = LibErrorInfo.UNIQUE_CODE(111);
                    break;

                case UnitFileRspCode.FILE_IO_ERROR:
                    msg = Resources.MSG_RENFILE_UNIT_FILE_IO_ERROR;
                    ec = UnitManageClientError.UNIT_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(112);
                    break;

                case UnitFileRspCode.PATH_TOO_LONG:
                    msg = Resources.MSG_RENFILE_UNIT_PATH_TOO_LONG;
                    ec = UnitManageClientError.UNIT_PATH_TOO_LONG;
                    errid = LibErrorInfo.UNIQUE_CODE(113);
                    break;

                case UnitFileRspCode.BAD_PATHNAME:
                    msg = Resources.MSG_RENFILE_UNIT_BAD_PATHNAME;
                    ec = UnitManageClientError.UNIT_BAD_PATHNAME;
                    errid = LibErrorInfo.UNIQUE_CODE(114);
                    break;

                case UnitFileRspCode.FILE_NOT_FOUND:
                    msg = Resources.MSG_RENFILE_UNIT_FILE_NOT_FOUND;
                    ec = UnitManageClientError.UNIT_FILE_NOT_FOUND;
                    errid = LibErrorInfo.UNIQUE_CODE(115);
                    break;

                case UnitFileRspCode.FILE_ACCESS_DENIED:
                    msg = Resources.MSG_RENFILE_UNIT_FILE_ACCESS_DENIED;
                    ec = UnitManageClientError.UNIT_FILE_ACCESS_DENIED;
                    errid = LibErrorInfo.UNIQUE_CODE(116);
                    break;

                case UnitFileRspCode.FILE_EXIST:
                    msg = Resources.MSG_RENFILE_UNIT_FILE_EXIST;
                    ec = UnitManageClientError.UNIT_FILE_EXIST;
                    errid = LibErrorInfo.UNIQUE_CODE(117);
                    break;

                case UnitFileRspCode.DRV_DISABLED:
                    msg = Resources.MSG_RENFILE_UNIT_DISK_DISABLE;
                    ec = UnitManageClientError.UNIT_DISK_DISABLE;
                    errid = LibErrorInfo.UNIQUE_CODE(118);
                    break;

                default:
                    msg = Resources.MSG_RENFILE_UNIT_FILE_IO_ERROR;
                    ec = UnitManageClientError.UNIT_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(119);
                    break;
            }

            return new UnitManageClientException(
                msg, ec, LibID.UNIT_MANAGE_CLIENT, errid);
        }

        /// <summary>
        /// Reads a unit path's attributes and length. Both outs are preset to NORMAL and 0, so they
        /// hold those values whenever the method throws before parsing.
        /// </summary>
        public void GetFileAttributes(string pathName, bool isConfig,
            out UnitFileAttributes attributes, out long length)
        {
            this.CheckGetFileAttrArgs(pathName);

            attributes = UnitFileAttributes.NORMAL;
            length = 0;

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.CheckStatus();

                    this.ExeStatus = EXE_STATUS_BUSY;
                }

                try
                {
                    if (pathName.Length > MAX_UNIT_PATH_SIZE)
                    {
                        throw new UnitManageClientException(
                            Resources.MSG_GETFILEATTR_UNIT_PATH_TOO_LONG,
                            UnitManageClientError.UNIT_PATH_TOO_LONG,
                            LibID.UNIT_MANAGE_CLIENT,
                            LibErrorInfo.UNIQUE_CODE(120));
                    }

                    int txPrmLen = FilePacket.MakeGetFileAttrReqParm(this.TxFileBuf, 
                        pathName, isConfig);

                    ushort rspCode = 0;
                    int rspLen = 0;
                    bool lastRspRecvd = true;

                    // execute and wait for receiving response
                    this.Communicator.ProgressChanged = null;
                    this.Communicator.ExecUserDefRequest(
                        FilePacket.REQ_GET_FILE_ATTR, this.TxFileBuf, txPrmLen,
                        true, out rspCode, this.RxFileBuf, out rspLen,
                        out lastRspRecvd, this.Timeout, false, null);

                    if (rspCode != UnitFileRspCode.SUCCESS)
                    {
                        throw this.TranslateRspCodeForGetFileAttr(rspCode);
                    }

                    // The body is parsed only after a success code. A malformed body becomes
                    // INVALID_RESPONSE, which then goes through SetErrorMessageForGetFileAttr like
                    // any other client error.
                    try
                    {
                        FilePacket.ParseGetFileAttrRspParm(
                            this.RxFileBuf, rspLen, out attributes, out length);
                    }
                    catch (Exception)
                    {
                        throw new UnitManageClientException(
                            UnitManageClientError.INVALID_RESPONSE,
                            LibID.UNIT_MANAGE_CLIENT,
                            LibErrorInfo.UNIQUE_CODE(121));
                    }
                }
                catch (UnitManageClientException uce)
                {
                    throw this.SetErrorMessageForGetFileAttr(uce);
                }
                catch (Exception e)
                {
                    throw new UnitManageClientException(
                        Resources.MSG_GETFILEATTR_SYSTEM_ERROR,
                        UnitManageClientError.UNKNOWN_ERROR,
                        LibID.UNIT_MANAGE_CLIENT,
                        LibErrorInfo.UNIQUE_CODE(122), e);
                }
                finally
                {
                    lock (this.StatusMutex)
                    {
                        this.ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
        }

        private void CheckGetFileAttrArgs(string pathName)
        {
            if (pathName == null)
            {
                throw new ArgumentNullException();
            }

            if (pathName.Length == 0)
            {
                throw new ArgumentException();
            }
        }

        private UnitManageClientException SetErrorMessageForGetFileAttr(
            UnitManageClientException e)
        {
            if (e == null)
            {
                return null;
            }

            if ((int)e.ErrorCode >= 100 && (int)e.ErrorCode <= 199)
            {
                string msg;
                switch (e.ErrorCode)
                {
                    case UnitManageClientError.TIMEOUT:
                        msg = Resources.MSG_GETFILEATTR_TIMEOUT;
                        break;
                    case UnitManageClientError.IO_ERROR:
                        msg = Resources.MSG_GETFILEATTR_IO_ERROR;
                        break;
                    case UnitManageClientError.DISCONNECTED:
                        msg = Resources.MSG_GETFILEATTR_DISCONNECTED;
                        break;
                    case UnitManageClientError.ABORTED_BY_PEER:
                        msg = Resources.MSG_GETFILEATTR_ABORTED_BY_PEER;
                        break;
                    case UnitManageClientError.INVALID_REQUEST:
                        msg = Resources.MSG_GETFILEATTR_INVALID_REQ;
                        break;
                    case UnitManageClientError.INVALID_RESPONSE:
                        msg = Resources.MSG_GETFILEATTR_INVALID_RSP;
                        break;
                    default:
                        msg = Resources.MSG_GETFILEATTR_IO_ERROR;
                        break;
                }

                e.SetMessage(msg);
            }

            return e;
        }

        private UnitManageClientException TranslateRspCodeForGetFileAttr(ushort rspCode)
        {
            string msg = "";
            UnitManageClientError ec = UnitManageClientError.GENERAL_ERROR;
            ushort errid = 0;

            switch (rspCode)
            {
                case UnitFileRspCode.SUCCESS:
                    return null;

                case UnitFileRspCode.INVALID_REQUEST:
                case UnitFileRspCode.PARM_ERROR:
                    ec = UnitManageClientError.INVALID_REQUEST;
                    errid = LibErrorInfo.UNIQUE_CODE(123);
                    break;

                case UnitFileRspCode.NO_MEMORY:
                    msg = Resources.MSG_GETFILEATTR_UNIT_NO_MEMORY;
                    ec = UnitManageClientError.UNIT_NO_MEMORY;
                    errid = LibErrorInfo.UNIQUE_CODE(124);
                    break;

                case UnitFileRspCode.FILE_IO_ERROR:
                    msg = Resources.MSG_GETFILEATTR_UNIT_FILE_IO_ERROR;
                    ec = UnitManageClientError.UNIT_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(125);
                    break;

                case UnitFileRspCode.PATH_TOO_LONG:
                    msg = Resources.MSG_GETFILEATTR_UNIT_PATH_TOO_LONG;
                    ec = UnitManageClientError.UNIT_PATH_TOO_LONG;
                    errid = LibErrorInfo.UNIQUE_CODE(126);
                    break;

                case UnitFileRspCode.BAD_PATHNAME:
                    msg = Resources.MSG_GETFILEATTR_UNIT_BAD_PATHNAME;
                    ec = UnitManageClientError.UNIT_BAD_PATHNAME;
                    errid = LibErrorInfo.UNIQUE_CODE(127);
                    break;

                case UnitFileRspCode.FILE_NOT_FOUND:
                    msg = Resources.MSG_GETFILEATTR_UNIT_FILE_NOT_FOUND;
                    ec = UnitManageClientError.UNIT_FILE_NOT_FOUND;
                    errid = LibErrorInfo.UNIQUE_CODE(128);
                    break;

                case UnitFileRspCode.FILE_ACCESS_DENIED:
                    msg = Resources.MSG_GETFILEATTR_UNIT_FILE_ACCESS_DENIED;
                    ec = UnitManageClientError.UNIT_FILE_ACCESS_DENIED;
                    errid = LibErrorInfo.UNIQUE_CODE(129);
                    break;

                case UnitFileRspCode.DRV_DISABLED:
                    msg = Resources.MSG_GETFILEATTR_UNIT_DISK_DISABLE;
                    ec = UnitManageClientError.UNIT_DISK_DISABLE;
                    errid = LibErrorInfo.UNIQUE_CODE(130);
                    break;

                default:
                    msg = Resources.MSG_GETFILEATTR_UNIT_FILE_IO_ERROR;
                    ec = UnitManageClientError.UNIT_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(131);
                    break;
            }

            return new UnitManageClientException(
                msg, ec, LibID.UNIT_MANAGE_CLIENT, errid);
        }

        /// <summary>
        /// Sets attributes on a unit path. Attributes that include DIRECTORY are rejected before
        /// anything is sent.
        /// </summary>
        public void SetFileAttributes(string pathName,
            UnitFileAttributes attributes, bool isConfig)
        {
            this.CheckSetFileAttrArgs(pathName, attributes);

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.CheckStatus();

                    this.ExeStatus = EXE_STATUS_BUSY;
                }

                try
                {
                    if (pathName.Length > MAX_UNIT_PATH_SIZE)
                    {
                        throw new UnitManageClientException(
                            Resources.MSG_SETFILEATTR_UNIT_PATH_TOO_LONG,
                            UnitManageClientError.UNIT_PATH_TOO_LONG,
                            LibID.UNIT_MANAGE_CLIENT,
                            LibErrorInfo.UNIQUE_CODE(132));
                    }

                    int txPrmLen = FilePacket.MakeSetFileAttrReqParm(
                        this.TxFileBuf, pathName, attributes, isConfig);

                    ushort rspCode = 0;
                    int rspLen = 0;
                    bool lastRspRecvd = true;

                    // execute and wait for receiving response
                    this.Communicator.ProgressChanged = null;
                    this.Communicator.ExecUserDefRequest(
                        FilePacket.REQ_SET_FILE_ATTR, this.TxFileBuf, txPrmLen,
                        true, out rspCode, this.RxFileBuf, out rspLen,
                        out lastRspRecvd, this.Timeout, false, null);

                    if (rspCode != UnitFileRspCode.SUCCESS)
                    {
                        throw this.TranslateRspCodeForSetFileAttr(rspCode);
                    }
                }
                catch (UnitManageClientException uce)
                {
                    throw this.SetErrorMessageForSetFileAttr(uce);
                }
                catch (Exception e)
                {
                    throw new UnitManageClientException(
                        Resources.MSG_SETFILEATTR_SYSTEM_ERROR,
                        UnitManageClientError.UNKNOWN_ERROR,
                        LibID.UNIT_MANAGE_CLIENT,
                        LibErrorInfo.UNIQUE_CODE(133), e);
                }
                finally
                {
                    lock (this.StatusMutex)
                    {
                        this.ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
        }

        /// <summary>
        /// The DIRECTORY flag is tested with a bit mask, so any combination that contains it throws
        /// ArgumentException.
        /// </summary>
        private void CheckSetFileAttrArgs(string pathName, UnitFileAttributes attributes)
        {
            if (pathName == null)
            {
                throw new ArgumentNullException();
            }

            if (pathName.Length == 0)
            {
                throw new ArgumentException();
            }

            if ((attributes & UnitFileAttributes.DIRECTORY) != 0)
            {
                throw new ArgumentException();
            }
        }

        private UnitManageClientException SetErrorMessageForSetFileAttr(
            UnitManageClientException e)
        {
            if (e == null)
            {
                return null;
            }

            if ((int)e.ErrorCode >= 100 && (int)e.ErrorCode <= 199)
            {
                string msg;
                switch (e.ErrorCode)
                {
                    case UnitManageClientError.TIMEOUT:
                        msg = Resources.MSG_SETFILEATTR_TIMEOUT;
                        break;
                    case UnitManageClientError.IO_ERROR:
                        msg = Resources.MSG_SETFILEATTR_IO_ERROR;
                        break;
                    case UnitManageClientError.DISCONNECTED:
                        msg = Resources.MSG_SETFILEATTR_DISCONNECTED;
                        break;
                    case UnitManageClientError.ABORTED_BY_PEER:
                        msg = Resources.MSG_SETFILEATTR_ABORTED_BY_PEER;
                        break;
                    case UnitManageClientError.INVALID_REQUEST:
                        msg = Resources.MSG_SETFILEATTR_INVALID_REQ;
                        break;
                    case UnitManageClientError.INVALID_RESPONSE:
                        msg = Resources.MSG_SETFILEATTR_INVALID_RSP;
                        break;
                    default:
                        msg = Resources.MSG_SETFILEATTR_IO_ERROR;
                        break;
                }

                e.SetMessage(msg);
            }

            return e;
        }

        private UnitManageClientException TranslateRspCodeForSetFileAttr(ushort rspCode)
        {
            string msg = "";
            UnitManageClientError ec = UnitManageClientError.GENERAL_ERROR;
            ushort errid = 0;

            switch (rspCode)
            {
                case UnitFileRspCode.SUCCESS:
                    return null;

                case UnitFileRspCode.INVALID_REQUEST:
                case UnitFileRspCode.PARM_ERROR:
                    ec = UnitManageClientError.INVALID_REQUEST;
                    errid = LibErrorInfo.UNIQUE_CODE(134);
                    break;

                case UnitFileRspCode.NO_MEMORY:
                    msg = Resources.MSG_SETFILEATTR_UNIT_NO_MEMORY;
                    ec = UnitManageClientError.UNIT_NO_MEMORY;
                    errid = LibErrorInfo.UNIQUE_CODE(135);
                    break;

                case UnitFileRspCode.FILE_IO_ERROR:
                    msg = Resources.MSG_SETFILEATTR_UNIT_FILE_IO_ERROR;
                    ec = UnitManageClientError.UNIT_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(136);
                    break;

                case UnitFileRspCode.PATH_TOO_LONG:
                    msg = Resources.MSG_SETFILEATTR_UNIT_PATH_TOO_LONG;
                    ec = UnitManageClientError.UNIT_PATH_TOO_LONG;
                    errid = LibErrorInfo.UNIQUE_CODE(137);
                    break;

                case UnitFileRspCode.BAD_PATHNAME:
                    msg = Resources.MSG_SETFILEATTR_UNIT_BAD_PATHNAME;
                    ec = UnitManageClientError.UNIT_BAD_PATHNAME;
                    errid = LibErrorInfo.UNIQUE_CODE(138);
                    break;

                case UnitFileRspCode.FILE_NOT_FOUND:
                    msg = Resources.MSG_SETFILEATTR_UNIT_FILE_NOT_FOUND;
                    ec = UnitManageClientError.UNIT_FILE_NOT_FOUND;
                    errid = LibErrorInfo.UNIQUE_CODE(139);
                    break;

                case UnitFileRspCode.FILE_ACCESS_DENIED:
                    msg = Resources.MSG_SETFILEATTR_UNIT_FILE_ACCESS_DENIED;
                    ec = UnitManageClientError.UNIT_FILE_ACCESS_DENIED;
                    errid = LibErrorInfo.UNIQUE_CODE(140);
                    break;

                case UnitFileRspCode.DRV_DISABLED:
                    msg = Resources.MSG_SETFILEATTR_UNIT_DISK_DISABLE;
                    ec = UnitManageClientError.UNIT_DISK_DISABLE;
                    errid = LibErrorInfo.UNIQUE_CODE(141);
                    break;

                default:
                    msg = Resources.MSG_SETFILEATTR_UNIT_FILE_IO_ERROR;
                    ec = UnitManageClientError.UNIT_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(142);
                    break;
            }

            return new UnitManageClientException(
                msg, ec, LibID.UNIT_MANAGE_CLIENT, errid);
        }

        /// <summary>
        /// Asks the unit for the total and free size of the drive named by drvName. Both outs are
        /// preset to zero before the request.
        /// </summary>
        public void GetDiskSpace(string drvName, out long totalSize, out long freeSize,
            bool isConfig)
        {
            this.CheckGetDiskSpaceArgs(drvName);

            totalSize = 0;
            freeSize = 0;

            lock (this)
            {
                // check status and begin operation
                lock (this.StatusMutex)
                {
                    this.CheckStatus();

                    this.ExeStatus = EXE_STATUS_BUSY;
                }

                try
                {
                    if (drvName.Length > MAX_UNIT_PATH_SIZE)
                    {
                        throw new UnitManageClientException(
                            Resources.MSG_GETDISKSPC_UNIT_PATH_TOO_LONG,
                            UnitManageClientError.UNIT_PATH_TOO_LONG,
                            LibID.UNIT_MANAGE_CLIENT,
                            LibErrorInfo.UNIQUE_CODE(143));
                    }

                    int txPrmLen = FilePacket.MakeGetDiskSpcReqParm(
                        this.TxFileBuf, drvName, isConfig);

                    ushort rspCode = 0;
                    int rspLen = 0;
                    bool lastRspRecvd = true;

                    // execute and wait for receiving response
                    this.Communicator.ProgressChanged = null;
                    this.Communicator.ExecUserDefRequest(
                        FilePacket.REQ_GET_DISK_SPC, this.TxFileBuf, txPrmLen,
                        true, out rspCode, this.RxFileBuf, out rspLen,
                        out lastRspRecvd, this.Timeout, false, null);

                    if (rspCode != UnitFileRspCode.SUCCESS)
                    {
                        throw this.TranslateRspCodeForGetDiskSpace(rspCode);
                    }

                    try
                    {
                        FilePacket.ParseGetDiskSpcRspParm(
                            this.RxFileBuf, rspLen, out totalSize, out freeSize);
                    }
                    catch (Exception)
                    {
                        throw new UnitManageClientException(
                            UnitManageClientError.INVALID_RESPONSE,
                            LibID.UNIT_MANAGE_CLIENT,
                            LibErrorInfo.UNIQUE_CODE(144));
                    }

                }
                catch (UnitManageClientException uce)
                {
                    throw this.SetErrorMessageForGetDiskSpace(uce);
                }
                catch (Exception e)
                {
                    throw new UnitManageClientException(
                        Resources.MSG_GETDISKSPC_SYSTEM_ERROR,
                        UnitManageClientError.UNKNOWN_ERROR,
                        LibID.UNIT_MANAGE_CLIENT,
                        LibErrorInfo.UNIQUE_CODE(145), e);
                }
                finally
                {
                    lock (this.StatusMutex)
                    {
                        this.ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
        }

        private void CheckGetDiskSpaceArgs(string drvName)
        {
            if (drvName == null)
            {
                throw new ArgumentNullException();
            }

            if (drvName.Length == 0)
            {
                throw new ArgumentException();
            }
        }

        private UnitManageClientException SetErrorMessageForGetDiskSpace(
            UnitManageClientException e)
        {
            if (e == null)
            {
                return null;
            }

            if ((int)e.ErrorCode >= 100 && (int)e.ErrorCode <= 199)
            {
                string msg;
                switch (e.ErrorCode)
                {
                    case UnitManageClientError.TIMEOUT:
                        msg = Resources.MSG_GETDISKSPC_TIMEOUT;
                        break;
                    case UnitManageClientError.IO_ERROR:
                        msg = Resources.MSG_GETDISKSPC_IO_ERROR;
                        break;
                    case UnitManageClientError.DISCONNECTED:
                        msg = Resources.MSG_GETDISKSPC_DISCONNECTED;
                        break;
                    case UnitManageClientError.ABORTED_BY_PEER:
                        msg = Resources.MSG_GETDISKSPC_ABORTED_BY_PEER;
                        break;
                    case UnitManageClientError.INVALID_REQUEST:
                        msg = Resources.MSG_GETDISKSPC_INVALID_REQ;
                        break;
                    case UnitManageClientError.INVALID_RESPONSE:
                        msg = Resources.MSG_GETDISKSPC_INVALID_RSP;
                        break;
                    default:
                        msg = Resources.MSG_GETDISKSPC_IO_ERROR;
                        break;
                }

                e.SetMessage(msg);
            }

            return e;
        }

        private UnitManageClientException TranslateRspCodeForGetDiskSpace(ushort rspCode)
        {
            string msg = "";
            UnitManageClientError ec = UnitManageClientError.GENERAL_ERROR;
            ushort errid = 0;

            switch (rspCode)
            {
                case UnitFileRspCode.SUCCESS:
                    return null;

                case UnitFileRspCode.INVALID_REQUEST:
                case UnitFileRspCode.PARM_ERROR:
                    ec = UnitManageClientError.INVALID_REQUEST;
                    errid = LibErrorInfo.UNIQUE_CODE(146);
                    break;

                case UnitFileRspCode.NO_MEMORY:
                    msg = Resources.MSG_GETDISKSPC_UNIT_NO_MEMORY;
                    ec = UnitManageClientError.UNIT_NO_MEMORY;
                    errid = LibErrorInfo.UNIQUE_CODE(147);
                    break;

                case UnitFileRspCode.FILE_IO_ERROR:
                    msg = Resources.MSG_GETDISKSPC_UNIT_FILE_IO_ERROR;
                    ec = UnitManageClientError.UNIT_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(148);
                    break;

                case UnitFileRspCode.PATH_TOO_LONG:
                    msg = Resources.MSG_GETDISKSPC_UNIT_PATH_TOO_LONG;
                    ec = UnitManageClientError.UNIT_PATH_TOO_LONG;
                    errid = LibErrorInfo.UNIQUE_CODE(149);
                    break;

                case UnitFileRspCode.BAD_PATHNAME:
                    msg = Resources.MSG_GETDISKSPC_UNIT_BAD_PATHNAME;
                    ec = UnitManageClientError.UNIT_BAD_PATHNAME;
                    errid = LibErrorInfo.UNIQUE_CODE(150);
                    break;

                case UnitFileRspCode.FILE_NOT_FOUND:
                    msg = Resources.MSG_GETDISKSPC_UNIT_FILE_NOT_FOUND;
                    ec = UnitManageClientError.UNIT_FILE_NOT_FOUND;
                    errid = LibErrorInfo.UNIQUE_CODE(151);
                    break;

                case UnitFileRspCode.FILE_ACCESS_DENIED:
                    msg = Resources.MSG_GETDISKSPC_UNIT_FILE_ACCESS_DENIED;
                    ec = UnitManageClientError.UNIT_FILE_ACCESS_DENIED;
                    errid = LibErrorInfo.UNIQUE_CODE(152);
                    break;

                case UnitFileRspCode.DRV_DISABLED:
                    msg = Resources.MSG_GETDISKSPC_UNIT_DISK_DISABLE;
                    ec = UnitManageClientError.UNIT_DISK_DISABLE;
                    errid = LibErrorInfo.UNIQUE_CODE(153);
                    break;

                default:
                    msg = Resources.MSG_GETDISKSPC_UNIT_FILE_IO_ERROR;
                    ec = UnitManageClientError.UNIT_FILE_IO_ERROR;
                    errid = LibErrorInfo.UNIQUE_CODE(154);
                    break;
            }

            return new UnitManageClientException(
                msg, ec, LibID.UNIT_MANAGE_CLIENT, errid);
        }

        /// <summary>
        /// Entry point queued on the thread pool by StartAsyncOperation. It adopts the caller's UI
        /// culture passed in arg, so resource texts built in the worker match a synchronous call,
        /// and then runs the worker chosen by AsyncType. Any exception escaping a worker is
        /// swallowed, because an unhandled exception on a pool thread would end the process.
        /// </summary>
        public void ExecAsyncOperation(object arg)
        {
            if (arg != null)
            {
                if (arg is CultureInfo)
                {
                    Thread.CurrentThread.CurrentUICulture = (CultureInfo)arg;
                }
            }

            int atype;
            try
            {
                // AsyncType was written before the work item was queued, so the value read here
                // belongs to this operation.
                atype = this.AsyncType;

            switch (atype)
            {
                case ASYNC_CONNECT:
                    this.ConnectAsyncSub();
                    break;
                case ASYNC_EXEC_REQ:
                    this.ExecRequestAsyncSub();
                    break;
                case ASYNC_PUT_FILE:
                    this.PutFileAsyncSub();
                    break;
                case ASYNC_PUT_FILE_MEM:
                    this.PutFileMemAsyncSub();
                    break;
                case ASYNC_GET_FILE:
                    this.GetFileAsyncSub();
                    break;
                case ASYNC_GET_FILE_MEM:
                    this.GetFileMemAsyncSub();
                    break;
                case ASYNC_GET_FILE_LIST:
                    this.GetFileListAsyncSub();
                    break;
                case ASYNC_DELETE_FILE:
                    this.DeleteFileAsyncSub();
                    break;
                default:
                    // An unknown type resets the async state, so the client does not stay in
                    // BUSY_ASYNC with nothing running.
                    lock (this.StatusMutex)
                    {
                        this.Communicator.SetCancelStatus(false);
                        this.CancelAsyncFlag = false;
                        this.IsAsyncCompleted = true;
                        this.ExeStatus = EXE_STATUS_READY;
                    }
                    break;
            }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Queues the worker with the current UI culture as its argument. If queuing throws,
        /// ExeStatus goes back to READY before the exception is rethrown, so a failed start does
        /// not leave the client stuck in BUSY_ASYNC.
        /// </summary>
        private void StartAsyncOperation()
        {
            try
            {
                // start async operation
                ThreadPool.QueueUserWorkItem(
                    this.ExecAsyncHandler, Thread.CurrentThread.CurrentUICulture);
            }
            catch (Exception e)
            {
                lock (this.StatusMutex)
                {
                    this.ExeStatus = EXE_STATUS_READY;
                }

                throw e;
            }
        }

        private void ThrowExceptionIfDisposed()
        {
            if (this.Status == STATUS_DISPOSED)
            {
                throw new ObjectDisposedException(this.ToString());
            }
        }

        /// <summary>
        /// Called under StatusMutex. It refuses any change while a synchronous or asynchronous
        /// operation is running.
        /// </summary>
        protected void ThrowExceptionIfBusy()
        {
            if (this.ExeStatus != EXE_STATUS_READY)
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Precondition of every request after connecting. The order of the tests makes a disposed
        /// client report ObjectDisposedException rather than InvalidOperationException.
        /// </summary>
        protected void CheckStatus()
        {
            if (this.Status == STATUS_DISPOSED)
            {
                throw new ObjectDisposedException(this.ToString());
            }

            if (this.Status == STATUS_NOT_CONNECT)
            {
                throw new InvalidOperationException();
            }

            if (this.ExeStatus != EXE_STATUS_READY)
            {
                throw new InvalidOperationException();
            }
        }


        /// <summary>
        /// Calls KeepAliveRoutine on the communicator after each wait of a fifth of
        /// UnitPacket.SERV_PS_TIMEOUT milliseconds. Because the event starts signaled, the first
        /// call happens as soon as the thread runs.
        /// </summary>
        protected void KeepAliveThreadMain()
        {
            int interval = UnitPacket.SERV_PS_TIMEOUT / 5;

            for (; ; )
            {
                this.KeepAliveRstEvt.WaitOne(interval, false);

                if (this.KeepAliveThrdEndFlag)
                {
                    break;
                }

                // Reached after a timeout or the initial signal. A wake caused by Disconnect finds
                // the end flag first and sends nothing.
                this.Communicator.KeepAliveRoutine();
            }

            // The thread closes the event it waits on; Disconnect only signals it.
            this.KeepAliveRstEvt.Close();
        }

        /// <summary>
        /// Blocks in DstrbRecvPacket and queues each packet for DstrbCallThrd. A communicator error
        /// queues one connection-lost entry and ends the loop, while cancellation or any other
        /// exception ends it without an entry. After the loop, DstrbDisconnect is called with the
        /// disconnect timeout and its errors are ignored.
        /// </summary>
        protected void DstrbRecvThreadMain()
        {
            DistributeData dstrbData = null;

            for (; ; )
            {
                try
                {
                    // attempt to receive distribution packet
                    dstrbData = this.Communicator.DstrbRecvPacket();
                }
                catch (UnitManageClientException)
                {
                    dstrbData = new DistributeData(
                        DistributeData.DSTRB_TYPE_CONN_LOST, 0);

                    // Nothing is queued once the call thread has been told to end, because it
                    // would never be dispatched and the event may already be closed.
                    lock (this.DstrbDataMutex)
                    {
                        if (!this.DstrbCallThrdEndFlag)
                        {
                            this.DstrbDataQueue.Enqueue(dstrbData);
                            this.DstrbRstEvt.Set();
                        }
                    }

                    dstrbData = null;
                    break;
                }
                catch (CanceledException)
                {
                    break;
                }
                catch (Exception)
                {
                    break;
                }

                // A null result queues nothing, and the loop calls DstrbRecvPacket again.
                if (dstrbData != null)
                {
                    lock (this.DstrbDataMutex)
                    {
                        if (!this.DstrbCallThrdEndFlag)
                        {
                            this.DstrbDataQueue.Enqueue(dstrbData);
                            this.DstrbRstEvt.Set();
                        }
                    }

                    dstrbData = null;
                }
            }

            // execute async disconnection
            try
            {
                this.Communicator.DstrbDisconnect(this.PropDisconnectTimeout);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Waits for the signal, then drains the queue one entry at a time. It holds the mutex only
        /// for the dequeue, so event handlers run without it. Because an AutoResetEvent stays set
        /// until a wait consumes it, entries queued while handlers run are picked up in the next
        /// pass.
        /// </summary>
        protected void DstrbCallThreadMain()
        {
            DistributeData dstrbData = null;

            do
            {
                this.DstrbRstEvt.WaitOne();

                while (!this.DstrbCallThrdEndFlag)
                {
                    dstrbData = null;

                    lock (this.DstrbDataMutex)
                    {
                        if (this.DstrbDataQueue.Count > 0)
                        {
                            dstrbData = this.DstrbDataQueue.Dequeue();
                        }
                    }

                    if (dstrbData == null)
                    {
                        break;
                    }

                    // distribution event 
                    try
                    {
                        // Data entries go to DistributeDataReceived and status entries to
                        // UnitStatusChanged. Handler exceptions are dropped, so one failing
                        // handler does not stop the dispatch of later entries.
                        if (dstrbData.Type == DistributeData.DSTRB_TYPE_DATA)
                        {
                            if (this.DistributeDataReceived != null)
                            {
                                this.DistributeDataReceived(dstrbData.Data);
                            }
                        }
                        else if (dstrbData.Type == DistributeData.DSTRB_TYPE_STATUS)
                        {
                            if (this.UnitStatusChanged != null)
                            {
                                this.UnitStatusChanged(
                                    dstrbData.UnitStatus, dstrbData.StatusOption);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                    dstrbData = null;
                }
            }
            while (!this.DstrbCallThrdEndFlag);

            // Closing under the mutex pairs with the receive thread's flag check. The flag is
            // already true here, so no Set can follow the close.
            lock (this.DstrbDataMutex)
            {
                this.DstrbRstEvt.Close();
            }
        }

        // public properties
        public UnitConnectType ConnectType
        {
            get
            {
                return PropConnectType;
            }
        }

        /// <summary>
        /// Can change only before connecting and while idle. Any value from 0 to 65535 is accepted.
        /// </summary>
        public int Port
        {
            get
            {
                return this.PropPort;
            }
            set
            {
                if (value < 0 || value > 65535)
                {
                    throw new ArgumentOutOfRangeException();
                }

                lock (this.StatusMutex)
                {
                    if (this.Status != STATUS_NOT_CONNECT)
                    {
                        throw new InvalidOperationException();
                    }

                    this.ThrowExceptionIfBusy();

                    this.PropPort = value;
                }
            }
        }

        /// <summary>
        /// May change while connected but not during an operation. Zero is accepted and passed to
        /// the communicator unchanged.
        /// </summary>
        public int Timeout
        {
            get
            {
                return this.PropTimeout;
            }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }

                lock (this.StatusMutex)
                {
                    this.ThrowExceptionIfBusy();

                    this.PropTimeout = value;
                }
            }
        }

        /// <summary>
        /// Accepts -1, the Timeout.Infinite value the constructor sets, or any non-negative value.
        /// It may change only while the client is idle.
        /// </summary>
        public int AsyncTimeout
        {
            get
            {
                return this.PropAsyncTimeout;
            }
            set
            {
                if (value < -1)
                {
                    throw new ArgumentOutOfRangeException();
                }

                lock (this.StatusMutex)
                {
                    this.ThrowExceptionIfBusy();

                    this.PropAsyncTimeout = value;
                }
            }
        }

        /// <summary>
        /// Read only by the synchronous Connect; ConnectAsync uses AsyncTimeout instead.
        /// </summary>
        public int ConnectTimeout
        {
            get
            {
                return this.PropConnectTimeout;
            }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }

                lock (this.StatusMutex)
                {
                    this.ThrowExceptionIfBusy();

                    this.PropConnectTimeout = value;
                }
            }
        }

        /// <summary>
        /// Read by Disconnect and by the receive thread's DstrbDisconnect when that thread ends.
        /// </summary>
        public int DisconnectTimeout
        {
            get
            {
                return this.PropDisconnectTimeout;
            }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }

                lock (this.StatusMutex)
                {
                    this.ThrowExceptionIfBusy();

                    this.PropDisconnectTimeout = value;
                }
            }
        }

        /// <summary>
        /// Read only when a connect builds an EtherCommunicator, so changing it after connecting
        /// has no effect on the current link.
        /// </summary>
        public int LookupTimeout
        {
            get
            {
                return this.PropLookupTimeout;
            }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }

                lock (this.StatusMutex)
                {
                    this.ThrowExceptionIfBusy();

                    this.PropLookupTimeout = value;
                }
            }
        }
    }
}
