using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GalleRex.MESInterfaceUnit
{
    /// <summary>
    /// The session with one unit over TCP, in the packets of UnitPacket. After sign-in every
    /// packet from the unit is read by DstrbRecvPacket, which the client's receiver thread calls in
    /// a loop: pushed data and status are handed back to it, and responses of the running request
    /// are queued for the caller waiting in ExecUserDefRequest or RecvNextUserDefResponse. Each
    /// request gets a new sequence number, so answers of an aborted, canceled or timed-out request
    /// are dropped instead of being taken for the answer of the next one.
    /// </summary>
    internal abstract class BaseCommunicator
    {
        /// <summary>
        /// Waits are made in slices of this many ms so that a cancel is seen soon.
        /// </summary>
        private const int WAIT_SLICE = 100;

        private int m_Port;
        private TcpClient m_Client;
        private NetworkStream m_Stream;
        private int m_ParmBufSize;

        private object m_SendMutex = new object();
        private object m_RspMutex = new object();
        private Queue<UnitPacket> m_RspQueue = new Queue<UnitPacket>();
        private AutoResetEvent m_RspEvent = new AutoResetEvent(false);
        private ManualResetEvent m_EndEvent = new ManualResetEvent(false);
        private ushort m_Seq;
        private object m_Sender;

        private volatile bool m_IsCanceled;
        private volatile bool m_IsClosing;
        private volatile bool m_IsEnded;

        /// <summary>
        /// Called with the progress the unit reports while a request runs.
        /// </summary>
        public UnitExecRequestProgressChangedEventHandler ProgressChanged { get; set; }

        protected BaseCommunicator(int port)
        {
            m_Port = port;
        }

        /// <summary>
        /// The address of the unit to connect to.
        /// </summary>
        protected abstract IPAddress GetUnitAddress(int timeout, bool cancelCheck);

        /// <summary>
        /// Connects and signs in within timeout ms (-1: no limit). On failure the socket is closed.
        /// </summary>
        public void Connect(string userName, string password, int timeout, bool cancelCheck)
        {
            int t0 = Environment.TickCount;

            try
            {
                IPAddress ipAddr = this.GetUnitAddress(timeout, cancelCheck);

                m_Client = new TcpClient(AddressFamily.InterNetwork);
                IAsyncResult ar = m_Client.BeginConnect(ipAddr, m_Port, null, null);
                if (!this.WaitSignal(ar.AsyncWaitHandle, RestTime(timeout, t0), cancelCheck))
                {
                    throw Error(UnitManageClientError.TIMEOUT, 201, null);
                }
                m_Client.EndConnect(ar);
                m_Client.NoDelay = true;
                m_Stream = m_Client.GetStream();

                byte[] parm = UnitPacket.MakeConnectReqParm(UnitPacket.MAX_PARM_SIZE, userName, password);
                this.Send(UnitPacket.TYPE_CONNECT, 0, UnitPacket.FLAG_LAST, parm, parm.Length);

                // The receiver thread does not run yet, so the answer is read here.
                int rest = RestTime(timeout, t0);
                m_Stream.ReadTimeout = (rest < 0) ? Timeout.Infinite : Math.Max(rest, 1);
                UnitPacket rsp = UnitPacket.Receive(m_Stream);
                m_Stream.ReadTimeout = Timeout.Infinite;

                if (rsp == null)
                {
                    throw Error(UnitManageClientError.DISCONNECTED, 202, null);
                }
                if (rsp.Type != UnitPacket.TYPE_CONNECT)
                {
                    throw Error(UnitManageClientError.INVALID_RESPONSE, 203, null);
                }
                switch (rsp.Code)
                {
                    case UnitPacket.CONNECT_OK:
                        break;
                    case UnitPacket.CONNECT_INVALID_USER:
                        throw Error(UnitManageClientError.INVALID_USER, 204, null);
                    case UnitPacket.CONNECT_INVALID_PASSWORD:
                        throw Error(UnitManageClientError.INVALID_PASSWORD, 205, null);
                    case UnitPacket.CONNECT_OVER:
                        throw Error(UnitManageClientError.CONNECT_OVER, 206, null);
                    case UnitPacket.CONNECT_ALREADY:
                        throw Error(UnitManageClientError.CONNECT_ALREADY, 207, null);
                    default:
                        throw Error(UnitManageClientError.CONNECT_UNIT_ERROR, 208, null);
                }
                m_ParmBufSize = UnitPacket.ParseConnectRspParm(rsp.Data);
                if (m_ParmBufSize <= FilePacket.REQ_FIXED_SIZE || m_ParmBufSize > UnitPacket.MAX_PARM_SIZE)
                {
                    throw Error(UnitManageClientError.INVALID_RESPONSE, 209, null);
                }
            }
            catch (Exception e)
            {
                this.Close();

                if (e is UnitManageClientException || e is CanceledException)
                {
                    throw;
                }
                SocketException se = (e as SocketException) ?? (e.InnerException as SocketException);
                if (se != null && se.SocketErrorCode == SocketError.ConnectionRefused)
                {
                    throw Error(UnitManageClientError.CONNECT_REFUSED, 210, e);
                }
                if (se != null && se.SocketErrorCode == SocketError.TimedOut)
                {
                    throw Error(UnitManageClientError.TIMEOUT, 211, e);
                }
                if (e is InvalidDataException || e is ArgumentOutOfRangeException)
                {
                    throw Error(UnitManageClientError.INVALID_RESPONSE, 212, e);
                }
                throw Error(UnitManageClientError.IO_ERROR, 213, e);
            }
        }

        /// <summary>
        /// Signs out: asks the unit to end the session, waits up to timeout ms for the end and
        /// closes the socket.
        /// </summary>
        public void Disconnect(int timeout)
        {
            m_IsClosing = true;
            try
            {
                if (!m_IsEnded)
                {
                    this.Send(UnitPacket.TYPE_DISCONNECT, 0, UnitPacket.FLAG_LAST, null, 0);
                    m_EndEvent.WaitOne((timeout < 0) ? Timeout.Infinite : timeout, false);
                }
            }
            finally
            {
                this.Close();
            }
        }

        /// <summary>
        /// Called by the receiver thread when its loop has ended.
        /// </summary>
        public void DstrbDisconnect(int timeout)
        {
            this.Close();
        }

        /// <summary>
        /// Reads packets until one is pushed data or status. Throws UnitManageClientException when
        /// the session is lost, and CanceledException when it ended because the tool signed out.
        /// </summary>
        public DistributeData DstrbRecvPacket()
        {
            for (; ; )
            {
                UnitPacket pkt = null;
                try
                {
                    pkt = UnitPacket.Receive(m_Stream);
                }
                catch (Exception)
                {
                }

                if (pkt == null || pkt.Type == UnitPacket.TYPE_DISCONNECT)
                {
                    // Waiting callers find m_IsEnded set and fail at once.
                    m_IsEnded = true;
                    m_EndEvent.Set();
                    m_RspEvent.Set();
                    if (m_IsClosing)
                    {
                        throw new CanceledException();
                    }
                    throw Error(UnitManageClientError.DISCONNECTED, 214, null);
                }

                switch (pkt.Type)
                {
                    case UnitPacket.TYPE_DSTRB_DATA:
                        return new DistributeData(pkt.Data);

                    case UnitPacket.TYPE_DSTRB_STATUS:
                        return new DistributeData(pkt.Code,
                            (pkt.Data.Length >= 4) ? UnitPacket.GetInt(pkt.Data, 0, pkt.Data.Length) : 0);

                    case UnitPacket.TYPE_RESPONSE:
                    case UnitPacket.TYPE_PROGRESS:
                        lock (m_RspMutex)
                        {
                            if (pkt.Seq == m_Seq)
                            {
                                m_RspQueue.Enqueue(pkt);
                                m_RspEvent.Set();
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Starts a new request: sends requestSize bytes of requestBuffer, split into packets of at
        /// most GetParmBufSize() bytes, the last one marked when lastRequest is set. Returns true
        /// when a response arrived, which is then in responseBuffer. After a request whose last
        /// packet is still to come (lastRequest false) it does not wait, and returns false unless
        /// the unit has already answered, for example by refusing the request.
        /// </summary>
        public bool ExecUserDefRequest(ushort requestCode, byte[] requestBuffer, int requestSize, bool lastRequest,
            out ushort responseCode, byte[] responseBuffer, out int responseSize, out bool lastResponse,
            int timeout, bool cancelCheck, object sender)
        {
            lock (m_RspMutex)
            {
                m_Seq++;
                m_RspQueue.Clear();
            }

            return this.SendNextUserDefRequest(requestCode, requestBuffer, requestSize, lastRequest,
                out responseCode, responseBuffer, out responseSize, out lastResponse, timeout, cancelCheck, sender);
        }

        /// <summary>
        /// Sends the next part of the running request, as ExecUserDefRequest does.
        /// </summary>
        public bool SendNextUserDefRequest(ushort requestCode, byte[] requestBuffer, int requestSize, bool lastRequest,
            out ushort responseCode, byte[] responseBuffer, out int responseSize, out bool lastResponse,
            int timeout, bool cancelCheck, object sender)
        {
            int t0 = Environment.TickCount;
            responseCode = 0;
            responseSize = 0;
            lastResponse = true;
            m_Sender = sender;

            this.CheckCancel(cancelCheck);

            int offset = 0;
            do
            {
                int len = Math.Min(requestSize - offset, m_ParmBufSize);
                offset += len;
                bool last = lastRequest && (offset >= requestSize);
                this.Send(UnitPacket.TYPE_REQUEST, requestCode, last ? UnitPacket.FLAG_LAST : (ushort)0,
                    requestBuffer, offset - len, len);
            }
            while (offset < requestSize);

            if (!lastRequest)
            {
                lock (m_RspMutex)
                {
                    if (m_RspQueue.Count == 0)
                    {
                        return false;
                    }
                }
            }

            this.RecvNextUserDefResponse(out responseCode, responseBuffer, out responseSize, out lastResponse,
                RestTime(timeout, t0), cancelCheck);
            return true;
        }

        /// <summary>
        /// Waits for the next response of the running request and copies its data into
        /// responseBuffer. Further packets are added while there is room for a whole packet, so a
        /// buffer of one packet size takes one packet per call. Data that does not fit is dropped.
        /// </summary>
        public void RecvNextUserDefResponse(out ushort responseCode, byte[] responseBuffer, out int responseSize,
            out bool lastResponse, int timeout, bool cancelCheck)
        {
            int t0 = Environment.TickCount;
            responseSize = 0;

            for (; ; )
            {
                UnitPacket pkt = this.WaitResponse(RestTime(timeout, t0), cancelCheck);

                if (pkt.Type == UnitPacket.TYPE_PROGRESS)
                {
                    UnitExecRequestProgressChangedEventHandler handler = this.ProgressChanged;
                    if (handler != null && pkt.Data.Length >= 8)
                    {
                        handler(m_Sender, UnitPacket.GetInt(pkt.Data, 0, 8), UnitPacket.GetInt(pkt.Data, 4, 8));
                    }
                    continue;
                }

                int room = (responseBuffer == null) ? 0 : (responseBuffer.Length - responseSize);
                int len = Math.Min(pkt.Data.Length, room);
                if (len > 0)
                {
                    Buffer.BlockCopy(pkt.Data, 0, responseBuffer, responseSize, len);
                    responseSize += len;
                }
                responseCode = pkt.Code;
                lastResponse = pkt.IsLast;

                if (lastResponse || (room - len) < m_ParmBufSize)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Tells the unit to drop the rest of the running request; its answer is not waited for.
        /// </summary>
        public void AbortSendUserDefRequest(int timeout, bool cancelCheck)
        {
            this.Abort();
        }

        /// <summary>
        /// Tells the unit to stop answering the running request; answers still on the way are
        /// dropped.
        /// </summary>
        public void AbortRecvUserDefResponse(int timeout, bool cancelCheck)
        {
            this.Abort();
        }

        private void Abort()
        {
            this.Send(UnitPacket.TYPE_ABORT, 0, UnitPacket.FLAG_LAST, null, 0);
            lock (m_RspMutex)
            {
                m_Seq++;
                m_RspQueue.Clear();
            }
        }

        /// <summary>
        /// Size of the data part of one packet, agreed at sign-in.
        /// </summary>
        public int GetParmBufSize()
        {
            return m_ParmBufSize;
        }

        /// <summary>
        /// Sends a keep-alive. Runs on the keep-alive thread, so it never throws; a lost session is
        /// found by the receiver thread.
        /// </summary>
        public void KeepAliveRoutine()
        {
            try
            {
                if (!m_IsEnded)
                {
                    this.Send(UnitPacket.TYPE_KEEPALIVE, 0, UnitPacket.FLAG_LAST, null, 0);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// While set, waits made with cancelCheck end with CanceledException.
        /// </summary>
        public void SetCancelStatus(bool isCanceled)
        {
            m_IsCanceled = isCanceled;
        }

        private void Send(ushort type, ushort code, ushort flags, byte[] data, int length)
        {
            this.Send(type, code, flags, data, 0, length);
        }

        private void Send(ushort type, ushort code, ushort flags, byte[] data, int offset, int length)
        {
            if (m_IsEnded)
            {
                throw Error(UnitManageClientError.DISCONNECTED, 215, null);
            }

            try
            {
                lock (m_SendMutex)
                {
                    UnitPacket.Send(m_Stream, type, code, flags, m_Seq, data, offset, length);
                }
            }
            catch (Exception e)
            {
                throw Error(m_IsEnded ? UnitManageClientError.DISCONNECTED : UnitManageClientError.IO_ERROR, 216, e);
            }
        }

        private UnitPacket WaitResponse(int timeout, bool cancelCheck)
        {
            int t0 = Environment.TickCount;
            for (; ; )
            {
                lock (m_RspMutex)
                {
                    if (m_RspQueue.Count > 0)
                    {
                        return m_RspQueue.Dequeue();
                    }
                }

                if (m_IsEnded)
                {
                    throw Error(UnitManageClientError.DISCONNECTED, 217, null);
                }

                int rest = RestTime(timeout, t0);
                if (rest == 0)
                {
                    throw Error(UnitManageClientError.TIMEOUT, 218, null);
                }
                this.WaitSignal(m_RspEvent, rest, cancelCheck);
            }
        }

        /// <summary>
        /// Waits for handle up to timeout ms (-1: no limit). Returns false on timeout.
        /// </summary>
        private bool WaitSignal(WaitHandle handle, int timeout, bool cancelCheck)
        {
            int t0 = Environment.TickCount;
            for (; ; )
            {
                this.CheckCancel(cancelCheck);

                int rest = RestTime(timeout, t0);
                bool lastSlice = (rest >= 0 && rest <= WAIT_SLICE);
                if (handle.WaitOne(lastSlice ? rest : WAIT_SLICE, false))
                {
                    return true;
                }
                if (lastSlice)
                {
                    return false;
                }
            }
        }

        private void CheckCancel(bool cancelCheck)
        {
            if (cancelCheck && m_IsCanceled)
            {
                throw new CanceledException();
            }
        }

        /// <summary>
        /// Milliseconds left of timeout begun at beginTime: -1 for no limit, 0 once it has run out.
        /// </summary>
        private static int RestTime(int timeout, int beginTime)
        {
            if (timeout < 0)
            {
                return -1;
            }
            int elapsed = Environment.TickCount - beginTime;
            return (elapsed < timeout) ? (timeout - elapsed) : 0;
        }

        private void Close()
        {
            lock (m_SendMutex)
            {
                if (m_Client != null)
                {
                    try
                    {
                        // Shutdown first, so that a receive blocked on another thread returns.
                        m_Client.Client.Shutdown(SocketShutdown.Both);
                    }
                    catch (Exception)
                    {
                    }
                    m_Client.Close();
                }
            }
        }

        private static UnitManageClientException Error(UnitManageClientError errorCode, int uniqueCode, Exception innerException)
        {
            return new UnitManageClientException(errorCode, LibID.UNIT_MANAGE_CLIENT,
                LibErrorInfo.UNIQUE_CODE(uniqueCode), innerException);
        }
    }
}
