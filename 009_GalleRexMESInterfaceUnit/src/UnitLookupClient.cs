/*
 * Finds units on the local network over UDP and confirms that one found unit still answers at its
 * IP and MAC address. UnitLookupClient must be opened before Lookup or Confirm and closed once.
 * Each of those calls builds a request in a shared transmit buffer with LookupPacket, sends it to
 * the target address, then polls and reads datagrams through RecvPacket, which drops anything that
 * is not a well-formed reply addressed to one of this PC's IPv4 addresses. Every wait is measured
 * against a start tick by CalcRestTimeout, so skipped packets and resends all spend one budget. A
 * lock on the instance keeps operations from overlapping, while StatusMutex guards the open and
 * busy flags that property setters also read. PacketUtility supplies bounds-checked field access
 * and string coding for the packet layer, which also holds the unit side's request parsing and
 * reply building.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit
{
    /// <summary>
    /// Each instance owns one socket: Open creates it, Lookup and Confirm use it, and Close or
    /// Dispose ends it for good, since the Disposed status is never left again.
    /// </summary>
    public class UnitLookupClient : IDisposable
    {
        /*--- constants ---*/
        public const int DEFAULT_PORT = 50001; // Lookup応答ポート、設定ツールからの指定待受けポート

        /// <summary>
        /// Default, in milliseconds, for Timeout, the whole time Confirm keeps resending before it
        /// throws a timeout error.
        /// </summary>
        public const int DEFAULT_TIMEOUT = 5000;
        /// <summary>
        /// Default, in milliseconds, for LookupTimeout, the window after the request in which
        /// Lookup keeps reading replies.
        /// </summary>
        public const int DEFAULT_LOOKUP_TIMEOUT = 3000;
        /// <summary>
        /// Default, in milliseconds, for TotalLookupTimeout, which Lookup checks after each reply;
        /// it only ends collection early when set below LookupTimeout.
        /// </summary>
        public const int DEFAULT_TOTAL_LOOKUP_TIMEOUT = 10000;

        /// <summary>
        /// Longest single wait, in milliseconds, for a confirm reply before Confirm sends its
        /// request again.
        /// </summary>
        public const int RETRY_INTERVAL = 3000;

        /// <summary>
        /// Environment variable holding the address that lookup and confirm requests are sent to,
        /// for example 127.0.0.1. Without it they go to the limited broadcast address.
        /// </summary>
        public const string TARGET_ADDRESS_VARIABLE = "UNIT_LOOKUP_ADDRESS";

        // Lookup状態
        public const int STATUS_NOT_OPENED = 0;
        /// <summary>
        /// Status only moves forward: NotOpened to Opened in a successful Open, and to Disposed
        /// from NotOpened or Opened in Close; a failed Open leaves NotOpened, so Open may be called
        /// again.
        /// </summary>
        public const int STATUS_DISPOSED = 1;
        public const int STATUS_OPENED = 2;

        // 実行状態
        public const int EXE_STATUS_READY = 0;
        /// <summary>
        /// ExeStatus is Busy while an Open, Close, Lookup or Confirm body runs; property setters
        /// read it under StatusMutex and refuse changes then.
        /// </summary>
        public const int EXE_STATUS_BUSY = 1;

        /*--- implicit properties ---*/
        private Socket Sckt;

        /*--- explicit properties ---*/
        private int PropPort;
        /// <summary>
        /// Timeout values are milliseconds; the setters keep them at zero or above.
        /// </summary>
        private int PropTimeout;
        private int PropLookupTimeout;
        private int PropTotalLookupTimeout;

        /*--- others ---*/
        private object StatusMutex;

        /// <summary>
        /// Both status fields are read and written only inside lock(StatusMutex).
        /// </summary>
        private int Status;
        private int ExeStatus;

        /// <summary>
        /// This PC's IPv4 addresses plus loopback, as integers with the first address byte in the
        /// top bits; filled by Open and compared with each reply's destination field.
        /// </summary>
        private uint[] SelfIPAddrList;

        /// <summary>
        /// Both buffers are reused by every call; lock(this) keeps two operations from writing them
        /// at once.
        /// </summary>
        private byte[] TxBuf;
        private byte[] RxBuf;

        /// <summary>
        /// Filled by ParseHeader for each received datagram and read right after by the receive
        /// routines.
        /// </summary>
        private LookupPacket.Header Header;
        /// <summary>
        /// Receives the MAC address parsed from the latest lookup or confirm reply.
        /// </summary>
        private byte[] UnitMacAddr;

        /// <summary>
        /// Set once in Open from GetTargetAddress and Port; every lookup and confirm request goes
        /// here.
        /// </summary>
        private IPEndPoint TxEndPoint;
        /// <summary>
        /// Wildcard endpoint handed to ReceiveFrom as the starting value for the sender's address.
        /// </summary>
        private IPEndPoint RxEndPoint;

        /*------------------*/
        /*--- public API ---*/
        /*------------------*/
        public UnitLookupClient()
        {
            // Sckt stays null until Open succeeds and again after Close.
            Sckt = null;

            PropPort = DEFAULT_PORT;
            PropTimeout = DEFAULT_TIMEOUT;
            PropLookupTimeout = DEFAULT_LOOKUP_TIMEOUT;
            PropTotalLookupTimeout = DEFAULT_TOTAL_LOOKUP_TIMEOUT;

            SelfIPAddrList = null;

            // Buffers are sized to the largest packet LookupPacket defines, so a larger datagram
            // makes ReceiveFrom fail with error 10040, which RecvPacket skips.
            TxBuf = new byte[LookupPacket.MAX_PACKET_SIZE];
            RxBuf = new byte[LookupPacket.MAX_PACKET_SIZE];
            Header = new LookupPacket.Header();
            UnitMacAddr = new byte[6];

            // Separate from the instance lock so property setters can check the status without
            // waiting for a running Lookup or Confirm to finish.
            StatusMutex = new object();

            Status = STATUS_NOT_OPENED;
            ExeStatus = EXE_STATUS_READY;

        }

        /// <summary>
        /// Succeeds at most once: it throws ObjectDisposedException after Close and
        /// InvalidOperationException once opened. It reads this PC's addresses, creates a
        /// broadcast-capable UDP socket and fixes the target endpoint; any failure is turned into a
        /// UnitLookupClientException and leaves the object unopened.
        /// </summary>
        public void Open()
        {
            Debug.WriteLine("UnitLookupClient::Open() start ");

            // lock(this) is held for the whole operation, while StatusMutex is taken only around
            // the status checks and updates, in that nesting order in every method that takes
            // both.
            lock (this)
            {
                lock (StatusMutex)
                {
                    ThrowExceptionIfDisposed();

                    if (Status != STATUS_NOT_OPENED)
                    {
                        throw new InvalidOperationException();
                    }

                    // Marking Busy before releasing StatusMutex makes setters fail during the rest
                    // of Open.
                    ExeStatus = EXE_STATUS_BUSY;
                }

                // Becomes true only when every step below has finished; the finally block uses it
                // to choose between marking Opened and closing a half-made socket.
                bool doCleanup = false;
                try
                {
                    // Runs before the socket exists; its UnitLookupClientException passes through
                    // the matching catch unchanged.
                    MakeSelfIPAddrList();

                    Sckt = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                    // Needed for sending to the limited broadcast address, the target used when no
                    // address is configured.
                    Sckt.EnableBroadcast = true;

                    Sckt.ReceiveBufferSize = 32768;

                    // Requests go to the target address on PropPort, including confirm requests
                    // meant for a single unit.
                    TxEndPoint = new IPEndPoint(GetTargetAddress(), PropPort);
                    // Port is used only as the destination port; the socket is not bound here, so
                    // the system picks its local port on the first SendTo.
                    RxEndPoint = new IPEndPoint(IPAddress.Any, 0);

                    doCleanup = true;
                }
                catch (SocketException ex)
                {
                    string msg = Properties.Resources.MSG_UNIT_LOOKUP_OPEN_ERROR;
                    throw new UnitLookupClientException(
                            msg,
                            UnitLookupClientError.PORT_NOT_OPENED, (ushort)LibFacility.MXUNITMANAGECLNT, LibErrorInfo.UNIQUE_CODE(1),
                            ex);
                }
                catch (UnitLookupClientException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    // Any other failure, such as IPAddress.Parse rejecting the configured target
                    // address with a FormatException, is wrapped as an unknown error.
                    string msg = Properties.Resources.MSG_UNIT_LOOKUP_SYSTEM_ERROR;
                    throw new UnitLookupClientException(
                            msg,
                            UnitLookupClientError.UNKNOWN_ERROR, (ushort)LibFacility.MXUNITMANAGECLNT, LibErrorInfo.UNIQUE_CODE(2),
                            ex);
                }
                finally
                {
                    lock (StatusMutex)
                    {
                        // On success only the status changes; on failure the socket, if already
                        // created, is closed and dropped and Status stays NotOpened.
                        if (doCleanup)
                        {
                            Status = STATUS_OPENED;
                        }
                        else
                        {
                            if (Sckt != null)
                            {
                                try
                                {
                                    Sckt.Close();
                                }
                                catch (Exception)
                                {
                                }
                                Sckt = null;
                            }
                        }

                        // Reset in every outcome so later setters and calls are not left refusing
                        // as busy.
                        ExeStatus = EXE_STATUS_READY;
                    }
                }
            }

            Debug.WriteLine("UnitLookupClient::Open() end ");
        }

        // 自PCのIPアドレス(32bit整数)のリストを作る
        private void MakeSelfIPAddrList()
        {
            Debug.WriteLine("UnitLookupClient::MakeSelfIPAddrList() start ");

            // An empty host name makes GetHostAddresses return the addresses of the local
            // computer.
            IPAddress[] hostIPAddrs = Dns.GetHostAddresses("");

            var ipList = new List<uint>();
            for (int i = 0; i < hostIPAddrs.Length; i++)
            {
                if (hostIPAddrs[i].AddressFamily != AddressFamily.InterNetwork)
                    continue; // IPv4以外のアドレスをスキップ

                byte[] ipAddrBytes = hostIPAddrs[i].GetAddressBytes();
                uint ipAddrInt = (((uint)ipAddrBytes[0]) << 24) +
                                 (((uint)ipAddrBytes[1]) << 16) +
                                 (((uint)ipAddrBytes[2]) << 8) +
                                 (((uint)ipAddrBytes[3]) << 0);

                ipList.Add(ipAddrInt);
            }

            // The loopback address is this PC's too; a unit reached through it answers to it.
            if (ipList.Count > 0)
            {
                ipList.Add(0x7F000001);
                SelfIPAddrList = ipList.ToArray();
            }
            else
            {
                // With no IPv4 address found, SelfIPAddrList stays null and Open fails here with a
                // port-not-opened error.
                string msg = Properties.Resources.MSG_UNIT_LOOKUP_OPEN_ERROR;
                throw new UnitLookupClientException(
                        msg,
                        UnitLookupClientError.PORT_NOT_OPENED, (ushort)LibFacility.MXUNITMANAGECLNT, LibErrorInfo.UNIQUE_CODE(3));
            }

            Debug.WriteLine("UnitLookupClient::MakeSelfIPAddrList() end ");
        }

        /// <summary>
        /// Closes the socket if there is one and marks the object Disposed, from either the opened
        /// or unopened state. A second call throws ObjectDisposedException, and Disposed is set in
        /// the finally block even when closing the socket throws.
        /// </summary>
        public void Close()
        {
            Debug.WriteLine("UnitLookupClient::Close() start ");

            lock (this)
            {
                lock (StatusMutex)
                {
                    ThrowExceptionIfDisposed();
                    ExeStatus = EXE_STATUS_BUSY;
                }

                try
                {
                    if (Sckt != null)
                    {
                        Sckt.Close();
                    }
                }
                catch (SocketException ex)
                {
                    string msg = Properties.Resources.MSG_UNIT_LOOKUP_IO_ERROR;
                    throw new UnitLookupClientException(
                            msg,
                            UnitLookupClientError.IO_ERROR, (ushort)LibFacility.MXUNITMANAGECLNT, LibErrorInfo.UNIQUE_CODE(4),
                            ex);
                }
                catch (Exception ex)
                {
                    string msg = Properties.Resources.MSG_UNIT_LOOKUP_SYSTEM_ERROR;
                    throw new UnitLookupClientException(
                            msg,
                            UnitLookupClientError.UNKNOWN_ERROR, (ushort)LibFacility.MXUNITMANAGECLNT, LibErrorInfo.UNIQUE_CODE(5),
                            ex);
                }
                finally
                {
                    lock (StatusMutex)
                    {
                        Sckt = null;
                        // Once Disposed, Open, Lookup, Confirm and Close itself all throw
                        // ObjectDisposedException.
                        Status = STATUS_DISPOSED;

                        ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
            Debug.WriteLine("UnitLookupClient::Close() end ");
        }

        /// <summary>
        /// Runs Close and discards any exception, so calling Dispose after Close, or twice, does
        /// not throw.
        /// </summary>
        public void Dispose()
        {
            Debug.WriteLine("UnitLookupClient::Dispose()");
            try
            {
                Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends one lookup request to the target address and collects every valid reply until the
        /// time budget runs out. It requires Open to have succeeded and the object not to have been
        /// closed.
        /// </summary>
        public UnitLookupInfo[] Lookup()
        {
            Debug.WriteLine("UnitLookupClient::Lookup() start ");

            // Holds the instance lock through the send and the whole collection, so other calls on
            // this object wait until it ends.
            lock (this)
            {
                lock (StatusMutex)
                {
                    // Throws ObjectDisposedException after Close and InvalidOperationException
                    // before Open.
                    CheckStatus();

                    ExeStatus = EXE_STATUS_BUSY;
                }

                try
                {
                    // 送信
                    int pktLen = LookupPacket.MakeLookupRequest(TxBuf);

                    try
                    {
                        // Only a SocketException from the send is reported as an I/O error; other
                        // exceptions reach the general handler below and become unknown errors.
                        Sckt.SendTo(TxBuf, pktLen, SocketFlags.None, TxEndPoint);
                    }
                    catch (SocketException ex)
                    {
                        string msg = Properties.Resources.MSG_UNIT_LOOKUP_IO_ERROR;
                        throw new UnitLookupClientException(
                                msg,
                                UnitLookupClientError.IO_ERROR, (ushort)LibFacility.MXUNITMANAGECLNT, LibErrorInfo.UNIQUE_CODE(6),
                                ex);
                    }

                    // 受信
                    var infoList = new List<UnitLookupInfo>();

                    // LookupTimeout and TotalLookupTimeout are both measured from this one start
                    // time. With the defaults, collection stops 3000 ms after the request,
                    // because the lookup window ends first, even though the total allows up to
                    // 10000.
                    int t0 = Environment.TickCount;
                    // Remaining lookup window; the do loop below runs at least once even when this
                    // is 0.
                    int lookupTimeout = CalcRestTimeout(LookupTimeout, t0);

                    do
                    {
                        UnitLookupInfo info = RecvLookupResponse(lookupTimeout);
                        // A null result means the window ran out with no further valid reply,
                        // which ends collection.
                        if (info == null) break;

                        infoList.Add(info);

                        // After each reply both budgets are rechecked from t0; for example with
                        // LookupTimeout 3000 and a reply at 1200 ms, the next receive waits at
                        // most 1800 ms.
                        if (CalcRestTimeout(TotalLookupTimeout, t0) == 0) break;
                        lookupTimeout = CalcRestTimeout(LookupTimeout, t0);
                    } while (lookupTimeout != 0);

                    // No replies at all gives null rather than an empty array.
                    if (infoList.Count > 0)
                    {
                        return infoList.ToArray();
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (UnitLookupClientException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    string msg = Properties.Resources.MSG_UNIT_LOOKUP_SYSTEM_ERROR;
                    throw new UnitLookupClientException(
                            msg,
                            UnitLookupClientError.UNKNOWN_ERROR, (ushort)LibFacility.MXUNITMANAGECLNT, LibErrorInfo.UNIQUE_CODE(7),
                            ex);
                }
                finally
                {
                    lock (StatusMutex)
                    {
                        ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
        }

        // Lookup応答を受信する。
        private UnitLookupInfo RecvLookupResponse(int timeout)
        {
            Debug.WriteLine("UnitLookupClient::RecvLookupResponse() start ");

            // Keeps its own start time so that each skipped datagram shrinks the wait given to the
            // next RecvPacket call instead of restarting it.
            int t0 = Environment.TickCount;
            int restTimeout = CalcRestTimeout(timeout, t0);

            IPEndPoint ipEndPoint = null;
            string hostName = null, comment = null, typeName = null;

            bool recvOk = false;
            while (!recvOk)
            {
                recvOk = true;

                int pktLen = 0;
                // Reset to the wildcard before each receive; RecvPacket replaces it with the
                // sender's endpoint.
                ipEndPoint = RxEndPoint;
                bool genRecv = RecvPacket(RxBuf, out pktLen, ref ipEndPoint, Header, restTimeout);
                if (!genRecv) return null;

                // A confirm reply or any other type arriving during a lookup is skipped, not
                // returned.
                if (Header.PktType != LookupPacket.PKT_TYPE_LOOKUP) recvOk = false;

                if (recvOk)
                {
                    try
                    {
                        // A reply too short or with a string missing its terminator throws here
                        // and is skipped like a wrong type.
                        LookupPacket.ParseLookupResponse(RxBuf, pktLen, out hostName, out comment, UnitMacAddr, out typeName);
                    }
                    catch (Exception)
                    {
                        recvOk = false;
                    }
                }

                if (!recvOk)
                {
                    // Only skipped packets reach here; when the window is spent the method returns
                    // null just as for silence.
                    restTimeout = CalcRestTimeout(timeout, t0);
                    if (restTimeout == 0) return null;
                }
            }

            // The unit's address is the reply's source address, copied into a new IPAddress.
            var ipAddr = new IPAddress(ipEndPoint.Address.GetAddressBytes());

            Debug.WriteLine("UnitLookupClient::RecvLookupResponse() end ");
            return new UnitLookupInfo(ipAddr, hostName, comment, UnitMacAddr, typeName);
        }

        /// <summary>
        /// Waits up to timeout milliseconds for one datagram that parses as a reply header, came
        /// from an IPv4 sender and is addressed to this PC, and returns false if none arrives in
        /// time. On true, buf and pktLen hold the datagram, header its parsed fields and ipEndPoint
        /// its sender. Socket errors other than the two skipped kinds become I/O exceptions.
        /// </summary>
        private bool RecvPacket(byte[] buf, out int pktLen, ref IPEndPoint ipEndPoint, LookupPacket.Header header, int timeout)
        {
            pktLen = 0;
            bool pollOk = false;

            EndPoint remoteEndPoint = null;
            int availableBytes = 0;

            int t0 = Environment.TickCount;
            // Poll takes microseconds, hence the converted budget; -1 would make Poll wait without
            // limit.
            int restUSecTimeout = CalcRestUSecTimeout(timeout, t0);

            bool recvOk = false;
            while (!recvOk)
            {
                recvOk = true;

                try
                {
                    // When bytes are already queued the Poll wait is skipped and the datagram is
                    // read at once.
                    availableBytes = Sckt.Available;
                }
                catch (SocketException ex)
                {
                    throw new UnitLookupClientException(
                            Properties.Resources.MSG_UNIT_LOOKUP_IO_ERROR,
                            UnitLookupClientError.IO_ERROR, (ushort)LibFacility.MXUNITMANAGECLNT, LibErrorInfo.UNIQUE_CODE(8),
                            ex);
                }

                if (availableBytes == 0)
                {
                    do
                    {
                        try
                        {
                            // Poll returns false when the wait ends with nothing readable; the
                            // remaining budget is then recomputed from t0 and polling resumes
                            // until it reaches 0.
                            pollOk = Sckt.Poll(restUSecTimeout, SelectMode.SelectRead);
                        }
                        catch (SocketException ex)
                        {
                            throw new UnitLookupClientException(
                                    Properties.Resources.MSG_UNIT_LOOKUP_IO_ERROR,
                                    UnitLookupClientError.IO_ERROR, (ushort)LibFacility.MXUNITMANAGECLNT, LibErrorInfo.UNIQUE_CODE(9),
                                    ex);
                        }

                        if (!pollOk)
                        {
                            restUSecTimeout = CalcRestUSecTimeout(timeout, t0);
                            if (restUSecTimeout == 0)
                            {
                                return false;
                            }
                        }
                    } while (!pollOk);
                }

                try
                {
                    // ReceiveFrom needs an EndPoint variable; it overwrites it with the sender's
                    // address.
                    remoteEndPoint = ipEndPoint;
                    pktLen = Sckt.ReceiveFrom(buf, ref remoteEndPoint);
                }
                catch (SocketException ex)
                {
                    if (ex.ErrorCode == 10040)
                    {
                        // The datagram was too large to fit in the specified buffer 受信用バッファサイズをオーバーした
                        recvOk = false;
                    }
                    else if (ex.ErrorCode == 10054)
                    {
                        // Connection reset by peer ICMP エラー
                        recvOk = false;
                    }
                    else
                    {
                        throw new UnitLookupClientException(
                                Properties.Resources.MSG_UNIT_LOOKUP_IO_ERROR,
                                UnitLookupClientError.IO_ERROR, (ushort)LibFacility.MXUNITMANAGECLNT, LibErrorInfo.UNIQUE_CODE(10),
                                ex);
                    }
                }

                if (recvOk)
                {
                    try
                    {
                        ipEndPoint = (IPEndPoint)remoteEndPoint;

                        // ParseHeader returns false for short datagrams, a wrong magic value or
                        // packets without the response bit, and each of those is skipped.
                        recvOk = LookupPacket.ParseHeader(buf, pktLen, header);
                    }
                    catch (Exception)
                    {
                        recvOk = false;
                    }
                }

                if (recvOk)
                {
                    if (ipEndPoint.Address.AddressFamily != AddressFamily.InterNetwork)
                    {
                        // IPv4 以外のパケットを受信をスキップ
                        recvOk = false;
                    }
                }

                if (recvOk)
                {
                    // Replies whose destination field names another host are dropped, so a unit
                    // answering a different PC is ignored.
                    recvOk = IsSelfIPAddr(header.DstIPAddr);
                }

                if (!recvOk)
                {
                    // Any skipped datagram costs time from the same budget; at 0 the method gives
                    // up with false.
                    restUSecTimeout = CalcRestUSecTimeout(timeout, t0);
                    if (restUSecTimeout == 0)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        // 要求の送信先: 設定があればそのアドレス、なければブロードキャスト
        private static IPAddress GetTargetAddress()
        {
            // Read at each Open, so changing the variable affects only objects opened afterwards.
            string target = Environment.GetEnvironmentVariable(TARGET_ADDRESS_VARIABLE);
            return String.IsNullOrEmpty(target) ? IPAddress.Broadcast : IPAddress.Parse(target);
        }

        // このPCのIPアドレスかどうか
        private bool IsSelfIPAddr(uint ipAddr)
        {
            // Linear scan over the local addresses; SelfIPAddrList is set by Open, which every
            // caller of this method requires.
            foreach (uint selfIpAddr in SelfIPAddrList)
            {
                if (selfIpAddr == ipAddr)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Converts the remaining milliseconds to microseconds for Socket.Poll. Values above
        /// 2147483 ms would overflow int when multiplied by 1000, so they are capped at
        /// int.MaxValue; for example 1500 ms becomes 1500000. A negative timeout passes through as
        /// -1.
        /// </summary>
        private int CalcRestUSecTimeout(int timeout, int beginTime)
        {
            int toMsec = CalcRestTimeout(timeout, beginTime);
            if (toMsec >= 0)
            {
                if (toMsec <= 2147483)
                {
                    return toMsec * 1000;
                }
                else
                {
                    return int.MaxValue;
                }
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns how many of timeout milliseconds remain since beginTime, 0 once spent, or -1 for
        /// a negative timeout. The elapsed time is the unsigned difference of two tick counts, so
        /// it stays correct when Environment.TickCount wraps past int.MaxValue; for example timeout
        /// 3000 with 1200 ms elapsed gives 1800.
        /// </summary>
        private int CalcRestTimeout(int timeout, int beginTime)
        {
            if (timeout >= 0)
            {
                uint timeElapsed = (uint)(Environment.TickCount - beginTime);
                // Comparing as unsigned keeps a large elapsed value from looking negative and
                // returning more time than was given.
                if ((uint)timeout > timeElapsed)
                {
                    return (timeout - (int)timeElapsed);
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Resends a confirm request, addressed by IP and MAC, to the target address until
        /// the unit answers with the same MAC address or Timeout passes. unitInfo must not be null
        /// and must hold an IPv4 address, because only its first four bytes are read.
        /// </summary>
        public void Confirm(UnitLookupInfo unitInfo)
        {
            Debug.WriteLine("UnitLookupClient::Confirm() start ");

            // The null check comes before any lock, so it throws ArgumentNullException even on a
            // closed object.
            if (unitInfo == null)
            {
                throw new ArgumentNullException();
            }

            lock (this)
            {
                lock (StatusMutex)
                {
                    CheckStatus();

                    ExeStatus = EXE_STATUS_BUSY;
                }

                // Only the first four bytes are used, built into an integer with the first byte
                // highest, as in MakeSelfIPAddrList.
                byte[] ipAddrBytes = unitInfo.IPAddress.GetAddressBytes();
                uint dstIPAddr = (((uint)ipAddrBytes[0]) << 24) +
                                 (((uint)ipAddrBytes[1]) << 16) +
                                 (((uint)ipAddrBytes[2]) << 8) +
                                 (((uint)ipAddrBytes[3]) << 0);

                // 送信用バッファの内容を設定
                // Confirm要求
                int pktLen = LookupPacket.MakeConfirmRequest(TxBuf, dstIPAddr, unitInfo.MacAddr);

                // One start time covers all resends, so Timeout bounds the whole confirm, not each
                // attempt.
                int t0 = Environment.TickCount;

                try
                {
                    bool confirmOk = false;
                    while (!confirmOk)
                    {
                        // 送信
                        try
                        {
                            // The request is sent again on each pass, so a lost request or reply
                            // gets another try.
                            Sckt.SendTo(TxBuf, pktLen, SocketFlags.None, TxEndPoint);
                        }
                        catch (SocketException ex)
                        {
                            throw new UnitLookupClientException(
                                    Properties.Resources.MSG_UNIT_CONFIRM_IO_ERROR,
                                    UnitLookupClientError.IO_ERROR, (ushort)LibFacility.MXUNITMANAGECLNT, LibErrorInfo.UNIQUE_CODE(11),
                                    ex);
                        }

                        // Each wait is the remaining time capped at RETRY_INTERVAL; with Timeout
                        // 5000 the first wait is 3000 ms and, with no reply, the resend waits the
                        // remaining 2000 ms before a timeout is thrown.
                        int restTimeout = CalcRestTimeout(Timeout, t0);
                        if (restTimeout > RETRY_INTERVAL)
                        {
                            restTimeout = RETRY_INTERVAL;
                        }


                        // 受信
                        bool genConfirm = RecvConfirmResponse(restTimeout, unitInfo.MacAddr);

                        if (!genConfirm)
                        {
                            // Time left means another send and wait; at 0 the unit has not
                            // answered and a timeout error is raised.
                            if (CalcRestTimeout(Timeout, t0) != 0)
                            {
                                continue;
                            }
                            throw new UnitLookupClientException(
                                    Properties.Resources.MSG_UNIT_CONFIRM_TIMEOUT,
                                    UnitLookupClientError.TIMEOUT, (ushort)LibFacility.MXUNITMANAGECLNT, LibErrorInfo.UNIQUE_CODE(12));
                        }
                        else confirmOk = true;
                    }
                }
                catch (UnitLookupClientException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    string msg = Properties.Resources.MSG_UNIT_CONFIRM_SYSTEM_ERROR;
                    throw new UnitLookupClientException(
                            msg,
                            UnitLookupClientError.UNKNOWN_ERROR, (ushort)LibFacility.MXUNITMANAGECLNT, LibErrorInfo.UNIQUE_CODE(13),
                            ex);
                }
                finally
                {
                    lock (StatusMutex)
                    {
                        ExeStatus = EXE_STATUS_READY;
                    }
                }
            }

            Debug.WriteLine("UnitLookupClient::Confirm() end ");
        }

        // Confirm応答を受信する。
        private bool RecvConfirmResponse(int timeout, byte[] macAddr)
        {
            Debug.WriteLine("UnitLookupClient::RecvConfirmResponse() start ");

            // Like RecvLookupResponse, it measures from its own start so skipped packets shorten
            // the remaining wait rather than reset it.
            int t0 = Environment.TickCount;
            int restTimeout = CalcRestTimeout(timeout, t0);

            IPEndPoint ipEndPoint = null;

            bool recvOk = false;
            while (!recvOk)
            {
                recvOk = true;

                int pktLen = 0;
                ipEndPoint = RxEndPoint;
                bool genRecv = true;
                try
                {
                    genRecv = RecvPacket(RxBuf, out pktLen, ref ipEndPoint, Header, restTimeout);
                }
                catch (UnitLookupClientException ex)
                {
                    // Receive errors here are reported with the confirm I/O message, the original
                    // exception kept as the inner one.
                    throw new UnitLookupClientException(
                                        Properties.Resources.MSG_UNIT_CONFIRM_IO_ERROR,
                                        UnitLookupClientError.IO_ERROR, (ushort)LibFacility.MXUNITMANAGECLNT, LibErrorInfo.UNIQUE_CODE(14),
                                        ex);
                }
                if (!genRecv) return false;

                // Lookup replies that arrive late are skipped here.
                if (Header.PktType != LookupPacket.PKT_TYPE_CONFIRM) recvOk = false;

                if (recvOk)
                {
                    try
                    {
                        LookupPacket.ParseConfirmResponse(RxBuf, pktLen, UnitMacAddr);
                    }
                    catch (Exception)
                    {
                        recvOk = false;
                    }
                }

                if (recvOk)
                {
                    // Only a reply carrying exactly the six MAC bytes that were asked about
                    // counts; a reply from a different unit keeps the wait going, and macAddr must
                    // hold at least six bytes.
                    for (int i = 0; i < 6; i++)
                    {
                        if (UnitMacAddr[i] != macAddr[i])
                        {
                            recvOk = false;
                            break;
                        }
                    }
                }

                if (!recvOk)
                {
                    restTimeout = CalcRestTimeout(timeout, t0);
                    if (restTimeout == 0) return false;
                }
            }

            Debug.WriteLine("UnitLookupClient::RecvConfirmResponse() end ");
            return true;
        }




        /*------------------------*/
        /*--- properties API ---*/
        /*------------------------*/

        public int Port
        {
            // 受信用 ポート
            get { return PropPort; }
            // The range check runs before the lock; changing the port is refused once Open has
            // succeeded or Close has run, and while an operation is busy.
            set
            {
                if ((value < 0) || (value > 65535)) throw new ArgumentOutOfRangeException();

                lock (StatusMutex)
                {
                    // The port is used when the target endpoint is built in Open, so it can
                    // only be changed before Open.
                    if (Status != STATUS_NOT_OPENED)
                    {
                        throw new InvalidOperationException();
                    }

                    ThrowExceptionIfBusy();
                    PropPort = value;
                }
            }
        }

        /// <summary>
        /// Read by Confirm at each use, so a change applies to the next call.
        /// </summary>
        public int Timeout
        {
            // Confirm タイムアウト
            get { return PropTimeout; }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException();

                lock (StatusMutex)
                {
                    ThrowExceptionIfBusy();
                    PropTimeout = value;
                }
            }
        }

        /// <summary>
        /// Read by Lookup at each receive, together with TotalLookupTimeout; a setter call while
        /// Lookup runs throws because the object is busy.
        /// </summary>
        public int LookupTimeout
        {
            // Lookup タイムアウト
            get { return PropLookupTimeout; }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException();

                lock (StatusMutex)
                {
                    ThrowExceptionIfBusy();
                    PropLookupTimeout = value;
                }
            }
        }

        /// <summary>
        /// A value of 0 makes Lookup stop after the first reply, since the total check follows each
        /// added reply.
        /// </summary>
        public int TotalLookupTimeout
        {
            // (ネットワークの最悪Lookup時間)Totalタイムアウト
            get { return PropTotalLookupTimeout; }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException();

                lock (StatusMutex)
                {
                    ThrowExceptionIfBusy();
                    PropTotalLookupTimeout = value;
                }
            }
        }



        /*---------------*/
        /*--- private ---*/
        /*---------------*/

        private void ThrowExceptionIfDisposed()
        {
            if (Status == STATUS_DISPOSED)
            {
                throw new ObjectDisposedException(this.ToString());
            }
        }

        /// <summary>
        /// Throws InvalidOperationException while another operation runs; callers hold StatusMutex.
        /// </summary>
        private void ThrowExceptionIfBusy()
        {
            if (ExeStatus != EXE_STATUS_READY)
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Precondition for Lookup and Confirm: the object has been opened and not closed.
        /// </summary>
        private void CheckStatus()
        {
            ThrowExceptionIfDisposed();
            if (Status == STATUS_NOT_OPENED)
            {
                throw new InvalidOperationException();
            }
        }
    }

    /// <summary>
    /// Static helpers for reading and writing fields in byte buffers: integers in little- or
    /// big-endian order, null-terminated strings in the default code page or UTF-16, and zero
    /// padding. The Get methods check against an exclusive offsetLimit, usually the packet length;
    /// the Put methods write without checking.
    /// </summary>
    internal class PacketUtility
    {
        /// <summary>
        /// Throws when dataBytes starting at offset would pass offsetLimit; for example offset 26
        /// with 2 bytes and limit 28 passes, while offset 27 throws.
        /// </summary>
        protected static void CheckBoundary(int offset, int offsetLimit, int dataBytes)
        {
            if ((offset + dataBytes) > offsetLimit)
            {
                throw new ArgumentOutOfRangeException();
            };
        }

        // バッファ領域 buf のオフセット offset から値を書き込む
        public static void PutByte(byte[] buf, int offset, byte value)
        {
            buf[offset] = value;
        }

        // リトルエンディアン
        public static void PutUShort(byte[] buf, int offset, ushort value)
        {
            // Low byte first, so 0x1234 is stored as 0x34 then 0x12.
            buf[offset + 0] = (byte)(((value >> 0) & 0xff));
            buf[offset + 1] = (byte)(((value >> 8) & 0xff));
        }

        public static void PutShort(byte[] buf, int offset, short value)
        {
            PutUShort(buf, offset, (ushort)value);
        }

        // リトルエンディアン
        public static void PutUInt(byte[] buf, int offset, uint value)
        {
            buf[offset + 0] = (byte)(((value >> 0) & 0xff));
            buf[offset + 1] = (byte)(((value >> 8) & 0xff));
            buf[offset + 2] = (byte)(((value >> 16) & 0xff));
            buf[offset + 3] = (byte)(((value >> 24) & 0xff));
        }

        public static void PutInt(byte[] buf, int offset, int value)
        {
            PutUInt(buf, offset, (uint)value);
        }

        // ビッグエンディアン
        public static void PutUIntBE(byte[] buf, int offset, uint value)
        {
            // High byte first, the network order used for the destination IP field.
            buf[offset + 0] = (byte)(((value >> 24) & 0xff));
            buf[offset + 1] = (byte)(((value >> 16) & 0xff));
            buf[offset + 2] = (byte)(((value >> 8) & 0xff));
            buf[offset + 3] = (byte)(((value >> 0) & 0xff));
        }

        // リトルエンディアン
        public static void PutULong(byte[] buf, int offset, ulong value)
        {
            // Writes the eight bytes low first, advancing the local copy of offset.
            for (int i = 0; i < 8; i++)
            {
                buf[offset++] = (byte)((value >> (i * 8)) & 0xff);
            }
        }

        public static void PutLong(byte[] buf, int offset, long value)
        {
            PutULong(buf, offset, (ulong)value);
        }

        // 文字列をヌル終端して書き込む
        public static int PutStr(byte[] buf, int offset, string s)
        {
            System.Text.Encoding enc = System.Text.Encoding.Default;

            // The byte count is taken first so the terminator lands right after the encoded bytes;
            // the return value includes the terminator, so the caller's offset moves past it.
            int bytes = enc.GetByteCount(s);

            enc.GetBytes(s, 0, s.Length, buf, offset);

            buf[offset + bytes] = 0;

            return bytes + 1;
        }

        // バッファ領域 buf のオフセット offset 以降を 0 で4の倍数境界まで埋める
        public static int PaddingBy4(byte[] buf, int offset)
        {
            // Returns the number of zero bytes written; for example offset 29 rounds to 32, clears
            // three bytes and returns 3, while an aligned offset writes none.
            int alignedOffset = RoundUpBy4(offset);

            Array.Clear(buf, offset, (alignedOffset - offset));

            return (alignedOffset - offset);
        }

        // バッファ領域 buf のオフセット offset 以降を 0 で8の倍数境界まで埋める
        public static int PaddingBy8(byte[] buf, int offset)
        {
            // Same as PaddingBy4 with 8-byte alignment; offset 29 rounds to 32 and returns 3,
            // offset 33 rounds to 40 and returns 7.
            int alignedOffset = RoundUpBy8(offset);

            Array.Clear(buf, offset, (alignedOffset - offset));

            return (alignedOffset - offset);
        }

        // バッファ領域 buf のオフセット offset から値を読み込む。
        // 読み込みオフセットがバッファ領域を超える場合は、ArgumentOutOfRange Exception 例外
        public static byte GetByte(byte[] buf, int offset, int offsetLimit)
        {
            // Bounds are checked before any byte is read, so a short packet throws
            // ArgumentOutOfRangeException rather than reading leftover buffer bytes past pktLen.
            CheckBoundary(offset, offsetLimit, 1);

            return buf[offset];
        }

        // リトルエンディアン
        public static ushort GetUShort(byte[] buf, int offset, int offsetLimit)
        {
            CheckBoundary(offset, offsetLimit, 2);

            uint value = 0;
            value |= buf[offset + 0];
            value |= ((uint)buf[offset + 1]) << 8;

            return (ushort)value;
        }

        public static short GetShort(byte[] buf, int offset, int offsetLimit)
        {
            return unchecked((short)GetUShort(buf, offset, offsetLimit));
        }

        // リトルエンディアン
        public static uint GetUInt(byte[] buf, int offset, int offsetLimit)
        {
            CheckBoundary(offset, offsetLimit, 4);

            uint value = 0;
            value |= buf[offset + 0];
            value |= ((uint)buf[offset + 1]) << 8;
            value |= ((uint)buf[offset + 2]) << 16;
            value |= ((uint)buf[offset + 3]) << 24;

            return value;
        }

        public static int GetInt(byte[] buf, int offset, int offsetLimit)
        {
            return unchecked((int)GetUInt(buf, offset, offsetLimit));
        }

        // ビッグエンディアン
        public static uint GetUIntBE(byte[] buf, int offset, int offsetLimit)
        {
            // Reads the first byte as the highest, matching PutUIntBE and the packing in
            // MakeSelfIPAddrList.
            CheckBoundary(offset, offsetLimit, 4);

            uint value = 0;
            value |= ((uint)buf[offset + 0]) << 24;
            value |= ((uint)buf[offset + 1]) << 16;
            value |= ((uint)buf[offset + 2]) << 8;
            value |= ((uint)buf[offset + 3]) << 0;

            return value;
        }

        // リトルエンディアン
        public static ulong GetULong(byte[] buf, int offset, int offsetLimit)
        {
            CheckBoundary(offset, offsetLimit, 8);

            ulong value = 0;
            for (int i = 0; i < 8; i++)
            {
                value |= ((ulong)buf[offset++]) << (i * 8);
            }

            return value;
        }

        public static long GetLong(byte[] buf, int offset, int offsetLimit)
        {
            return unchecked((long)GetULong(buf, offset, offsetLimit));
        }

        // char 配列をstring型にする
        public static int GetStr(byte[] buf, int offset, int offsetLimit, out string s)
        {
            // Scans for the null terminator but stops at offsetLimit; if none is found before the
            // limit the string is rejected.
            int strLen = 0;
            for (; (offset + strLen) < offsetLimit; strLen++)
            {
                if (buf[offset + strLen] == 0x00)
                {
                    break;
                }
            }

            if ((offset + strLen) >= offsetLimit)
            {
                throw new ArgumentOutOfRangeException();
            }

            // The decoder drops bytes it cannot map instead of inserting a replacement character.
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(
                    System.Text.Encoding.Default.CodePage,
                    new System.Text.EncoderReplacementFallback(String.Empty),
                    new System.Text.DecoderReplacementFallback(String.Empty));

            s = enc.GetString(buf, offset, strLen);

            return (strLen + 1);
        }

        // 文字列をUnicodeでヌル終端して書き込む
        public static int PutStrUni(byte[] buf, int offset, string s)
        {
            // The returned count includes the two terminator bytes, so the caller's offset moves
            // past them; for example "AB" writes four bytes plus two zeros and returns 6.
            int bytes = System.Text.Encoding.Unicode.GetBytes(s, 0, s.Length, buf, offset);

            buf[offset + bytes] = 0;
            buf[offset + bytes + 1] = 0;

            return bytes + 2;
        }

        // Unicode文字列をstring型にする
        public static int GetStrUni(byte[] buf, int offset, int offsetLimit, out string s)
        {
            // Decoding drops invalid UTF-16 units instead of inserting replacement characters.
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(
                System.Text.Encoding.Unicode.CodePage,
                new System.Text.EncoderReplacementFallback(String.Empty),
                new System.Text.DecoderReplacementFallback(String.Empty));

            // Copies everything from offset to offsetLimit and decodes it all before searching for
            // the terminator.
            byte[] srcbuf = new byte[offsetLimit - offset];
            Buffer.BlockCopy(buf, offset, srcbuf, 0, (offsetLimit - offset));

            char[] tmpbuf = enc.GetChars(srcbuf);

            int strByte = 0;
            int strLen = 0;
            // Each decoded char is counted as two bytes to find where the string ends.
            foreach (char c in tmpbuf)
            {
                if (c == 0x00)
                {
                    break;
                }
                else
                {
                    strByte += 2;
                    strLen++;
                }
            }

            // Throws when no terminator was found inside the limit; a terminator in the last two
            // bytes passes.
            if ((offset + strByte) >= offsetLimit)
            {
                throw new ArgumentOutOfRangeException();
            }

            s = new String(tmpbuf, 0, strLen);
            strByte += 2;  //  UNICODEは1文字2バイト+終端0の2バイト

            return (strByte);
        }

        public static int RoundUpBy4(int offset)
        {
            // Adding 3 and clearing the two low bits with the mask -4 rounds up to a multiple of
            // 4; for example 29 gives 32 and 32 stays 32.
            return (offset + 3) & -4;
        }

        public static int RoundUpBy8(int offset)
        {
            // Same rounding to a multiple of 8; for example 33 gives 40.
            return (offset + 7) & -8;
        }
    }

    /// <summary>
    /// Builds and parses the datagrams of the lookup protocol: a 28-byte header with a magic value,
    /// destination IPv4 address and packet type, followed by type-specific data. The client side
    /// makes requests and parses replies; the unit side parses requests and makes replies with the
    /// response bit set.
    /// </summary>
    class LookupPacket :
            PacketUtility
        /* パケットに関する下記知識を前提としている
         *   sizeof(int)              == 4
         *   IPエンディアン           : IPアドレスはビッグエンディアン
         *   x86プロセッサエンディアン: 変数型はリトルエンディアン
         */
    {
        // ESPアドレス構造
        public const int MAGIC = 0; // 0000(u_long)
        public const int RSV1 = 4; // 0004(u_long)
        /// <summary>
        /// The destination field is the only header field stored big-endian; the magic value and
        /// packet type are little-endian.
        /// </summary>
        public const int DST_IP = 8; // 0008(u_long) ビッグエンディアン
        public const int RSV2 = 12; // 0012(u_short)
        public const int PKT_TYPE = 24; // 0024(u_short)
        public const int RSV3 = 26; // 0026(u_short)
        /// <summary>
        /// Type-specific data starts right after the header, so the data offsets below are relative
        /// to PKT_DATA.
        /// </summary>
        public const int PKT_DATA = 28; // 0028(unsigned char)

        // ESPアドレスヘッダサイズ
        public const int HEADER_SIZE = 28;

        // ESPアドレスヘッダの意味
        public const uint MAGIC_VALUE = 0xF3F3F3F1;
        /// <summary>
        /// Replies set this top bit on the request type, so a lookup reply carries 0x8001 and a
        /// confirm reply 0x8002.
        /// </summary>
        public const ushort PKT_TYPE_RSP_BIT = 0x8000;
        public const ushort PKT_TYPE_TYPE_BITS = 0x7fff;
        public const ushort PKT_TYPE_LOOKUP = 0x0001;
        public const ushort PKT_TYPE_CONFIRM = 0x0002;

        // パケット内データのオフセット
        // ヘッダサイズは HEADER_SIZE

        public const int LOOKUP_RSP_MACADDR = 0;
        /// <summary>
        /// The host name follows the six-byte MAC address, so it begins at absolute offset 34.
        /// </summary>
        public const int LOOKUP_RSP_HOSTNAME = 6;
        public const int CONFIRM_REQ_MACADDR = 0;
        public const int CONFIRM_RSP_MACADDR = 0;

        // 最大パケットサイズ
        public const int MAX_PACKET_SIZE = 1472;

        // 型名を返さないユニットの型名
        public const string DEFAULT_TYPE_NAME = "RD81MES96";


        //////////////
        // パケット生成

        // バッファ領域 buf に、与えられた IP アドレスとパケットタイプで ESP ヘッダを作る
        public static void MakeHeader(byte[] buf, uint dstIPAddr, ushort pktType)
        {
            // The whole header is cleared first so reserved fields are zero and nothing from an
            // earlier packet remains in the header bytes.
            System.Array.Clear(buf, 0, HEADER_SIZE);

            LookupPacket.PutUInt(buf, MAGIC, MAGIC_VALUE);
            LookupPacket.PutUIntBE(buf, DST_IP, dstIPAddr);
            LookupPacket.PutUShort(buf, PKT_TYPE, pktType);
        }



        /////////////////
        // パケット解析

        public class Header
        {
            /// <summary>
            /// Holds the fields of the latest parsed header; the client reuses one instance for
            /// every receive.
            /// </summary>
            public uint Magic;
            public uint DstIPAddr;
            public ushort PktType;
        }

        /// <summary>
        /// Returns false instead of throwing for datagrams that are too short, have the wrong magic
        /// or lack the response bit; on true, PktType holds the type with the response bit removed.
        /// Fields may already be partly overwritten when it returns false.
        /// </summary>
        public static bool ParseHeader(byte[] buf, int pktLen, Header header)
        {
            if (pktLen < HEADER_SIZE)
            {
                // ヘッダ領域がない
                return false;
            }

            header.Magic = LookupPacket.GetUInt(buf, MAGIC, pktLen);
            if (header.Magic != MAGIC_VALUE)
            {
                // マジック不一致
                return false;
            }

            header.DstIPAddr = LookupPacket.GetUIntBE(buf, DST_IP, pktLen);

            header.PktType = LookupPacket.GetUShort(buf, PKT_TYPE, pktLen);
            if ((header.PktType & PKT_TYPE_RSP_BIT) == 0)
            {
                // PKT_TYPE_RSP_BIT が立っていない = 応答パケットではない
                // 送信した要求パケットは帰ってくることはないと決めうちする
                return false;
            }

            // For example 0x8002 becomes 0x0002, PKT_TYPE_CONFIRM.
            header.PktType &= PKT_TYPE_TYPE_BITS;

            return true;
        }

        public static int MakeLookupRequest(byte[] buf)
        {
            // A lookup request is only a header, addressed to 0xffffffff rather than to one unit,
            // and is 28 bytes long.
            MakeHeader(buf, 0xffffffff, PKT_TYPE_LOOKUP);
            return HEADER_SIZE;
        }

        // 引数で渡した文字列の参照に代入する
        public static void ParseLookupResponse(byte[] buf, int pktLen, out string hostName, out string comment, byte[] macAddr, out string typeName)
        {
            hostName = null;
            comment = null;
            typeName = null;

            // 34 bytes is the header plus the MAC address; shorter replies throw, which the caller
            // treats as a skipped packet.
            if (pktLen < 34)
            {
                throw new ArgumentOutOfRangeException();
            }

            // MAC アドレスを 6 バイトコピー
            System.Array.Copy(buf, PKT_DATA + LOOKUP_RSP_MACADDR, macAddr, 0, 6);

            // The reply body is the MAC address, a UTF-16 host name and comment, each
            // null-terminated, then an optional type name in the default code page.
            int it = PKT_DATA + LOOKUP_RSP_HOSTNAME;

            it += LookupPacket.GetStrUni(buf, it, pktLen, out hostName);

            it += LookupPacket.GetStrUni(buf, it, pktLen, out comment);

            // Any bytes left after the comment are read as the type name; a reply that ends with
            // the comment, such as one from MakeLookupResponse, gets DEFAULT_TYPE_NAME.
            if (pktLen > it)
            {
                it += LookupPacket.GetStr(buf, it, pktLen, out typeName);
            }
            else
            {
                typeName = DEFAULT_TYPE_NAME; // 後方互換性のため
            }
        }

        /// <summary>
        /// Addresses the request to one unit by both IP and MAC; returns 34, the 28 header bytes
        /// plus 6 MAC bytes, and macAddr must hold at least six bytes.
        /// </summary>
        public static int MakeConfirmRequest(byte[] buf, uint dstIPAddr, byte[] macAddr)
        {
            // 宛先IPアドレスを登録
            MakeHeader(buf, dstIPAddr, PKT_TYPE_CONFIRM);
            // 宛先MACアドレスを登録
            System.Array.Copy(macAddr, 0, buf, PKT_DATA + CONFIRM_REQ_MACADDR, 6);
            return HEADER_SIZE + CONFIRM_REQ_MACADDR + 6;
        }

        public static void ParseConfirmResponse(byte[] buf, int pktLen, byte[] macAddr)
        {
            // Only the MAC address is read, so 34 bytes is the least accepted; the caller compares
            // it with the one requested.
            if (pktLen < 34)
            {
                throw new ArgumentOutOfRangeException();
            }

            // Confirm応答パケットのMACアドレスをそのまま保持
            System.Array.Copy(buf, LookupPacket.PKT_DATA + LookupPacket.CONFIRM_RSP_MACADDR, macAddr, 0, 6);
        }

        /////////////////
        // ユニット側 (the unit stand-in answers with these)

        // 要求パケットの種別。要求でなければ 0
        public static ushort ParseRequestHeader(byte[] buf, int pktLen)
        {
            // Returns 0 for anything too short, with the wrong magic or with the response bit set,
            // so 0 means not a request; otherwise the raw type, such as 1 for lookup.
            if (pktLen < HEADER_SIZE || LookupPacket.GetUInt(buf, MAGIC, pktLen) != MAGIC_VALUE)
            {
                return 0;
            }

            ushort pktType = LookupPacket.GetUShort(buf, PKT_TYPE, pktLen);
            return ((pktType & PKT_TYPE_RSP_BIT) != 0) ? (ushort)0 : pktType;
        }

        // Lookup応答: MAC、ホスト名、コメント (型名は付けない)
        public static int MakeLookupResponse(byte[] buf, uint dstIPAddr, byte[] macAddr, string hostName, string comment)
        {
            // Writes no type name, so the client parser fills in DEFAULT_TYPE_NAME. The returned
            // length is the end of the comment's terminator; for example hostName "AB" and an
            // empty comment give 34 + 6 + 2 = 42.
            MakeHeader(buf, dstIPAddr, PKT_TYPE_RSP_BIT | PKT_TYPE_LOOKUP);
            System.Array.Copy(macAddr, 0, buf, PKT_DATA + LOOKUP_RSP_MACADDR, 6);

            int it = PKT_DATA + LOOKUP_RSP_HOSTNAME;
            it += LookupPacket.PutStrUni(buf, it, hostName);
            it += LookupPacket.PutStrUni(buf, it, comment);
            return it;
        }

        // Confirm応答: MAC
        public static int MakeConfirmResponse(byte[] buf, uint dstIPAddr, byte[] macAddr)
        {
            // Echoes the MAC address so the client can match it; the datagram is 34 bytes.
            MakeHeader(buf, dstIPAddr, PKT_TYPE_RSP_BIT | PKT_TYPE_CONFIRM);
            System.Array.Copy(macAddr, 0, buf, PKT_DATA + CONFIRM_RSP_MACADDR, 6);
            return HEADER_SIZE + CONFIRM_RSP_MACADDR + 6;
        }
    }
}
