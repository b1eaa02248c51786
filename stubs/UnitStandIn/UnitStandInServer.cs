// Stand-in for the MES interface unit (a device): the server side of the unit's TCP session and
// lookup, for runs and tests on this machine. See Program.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using GalleRex.MESInterfaceUnit;

namespace UnitStandIn
{
    /// <summary>
    /// Stand-in for the MES interface unit. Start() opens the TCP port and the lookup port on
    /// Address; a port of 0 takes a free one, which the property then holds.
    /// </summary>
    public class UnitStandInServer : IDisposable
    {
        // Request codes of the tool (data access layer, UMCConst)
        private const ushort REQ_PRODUCT_INFO = 2305;
        private const ushort REQ_UNIT_PROCESS = 4353;
        private const ushort REQ_FUNC_VERSION = 4609;
        private const ushort REQ_UNIT_TYPENAME = 4610;
        private const ushort REQ_NUNIT_TYPENAME = 4611;

        // Request and response structures of the data access layer (Header, Response,
        // GetProgressResponse, ReadFileStartResponse, FileNameInfo), all packed.
        private const int HEADER_SIZE = 40;             // 8 fixed bytes, process mode 8, authentication 12, verification 12
        private const int REQUEST_SIZE = 44;            // header, size of the data
        private const int HEADER_SUBVERSION = 4;
        private const int HEADER_COMMAND = 5;
        private const int HEADER_PROCESS_MODE = 8;      // fromTool, fromUnit
        private const int HEADER_FROM_UNIT = 12;
        private const byte COMPLETE_COMMAND = 0x03;
        private const byte PROCESS_COMPLETE = 0x02;
        private const uint PROCESS_ERROR = 0x01;        // result of a progress answer: bit 0 error
        private const int FILE_NAME_INFO_SIZE = 132;    // uint type, ushort sizeOfName, byte[126] name
        private const int NAME_RESPONSE_SIZE = 40;      // ushort result, 2 reserved, int code page, byte[32] name
        private const int CODE_PAGE_ASCII = 20127;

        // fromUnit of the requests answered specially
        private const uint FROM_UNIT_VERIFY_PROJECT = 0x010002;
        private const uint FROM_UNIT_DIAGNOSIS_UNIT = 0x020000;
        private const uint FROM_UNIT_STOP = 0x020001;
        private const uint FROM_UNIT_START = 0x020002;
        private const uint FROM_UNIT_UPDATE_PROJECT = 0x020003;
        private const uint FROM_UNIT_UPDATE_STATUS = 0x020007;
        private const uint FROM_UNIT_SET_TEST_SETTING = 0x030007;
        private const uint FROM_UNIT_GET_TEST_SETTING = 0x030008;
        private const uint FROM_UNIT_DIAGNOSIS_DBBUF = 0x060000;
        private const uint FROM_UNIT_DIAGNOSIS_SD = 0x090000;
        private const uint FROM_UNIT_FORMAT_SD = 0x090001;
        private const uint FROM_UNIT_AUTHENTICATION = 0x0B0000;
        private const uint FROM_UNIT_GET_PROGRESS = 0x0C0000;
        private const uint FROM_UNIT_EXEC_ONESHOT = 0x0C0003;
        private const uint FROM_UNIT_GET_ONESHOT_LOG = 0x0C0004;
        private const uint FROM_UNIT_COMMUTEST_SERVER = 0x0C0007;
        private const uint FROM_UNIT_FW_UPDATE_INFO = 0x0D0000;
        private const uint FROM_UNIT_FW_UPDATE_PROHIBIT = 0x0D0001;
        private const uint FROM_UNIT_FW_UPDATE_RELEASE = 0x0D0002;
        private const uint FROM_UNIT_UNIT_TIME = 0x0E0007;
        private const uint FROM_UNIT_ADDIN_INSTALL = 0x0E0000;
        private const uint FROM_UNIT_ADDIN_UNINSTALL = 0x0E0001;
        private const uint FROM_UNIT_ADDIN_INFO = 0x0E0005;
        private const uint FROM_UNIT_TEMP_LICENCE = 0x0E0002;
        private const uint FROM_UNIT_REGIST_LICENCE = 0x0E0003;
        private static readonly uint[] FROM_UNIT_FILE_LISTS =
        {
            0x010000,   // ReadProject
            0x020005,   // GetErrorLog
            0x030001,   // GetEventLog
            0x030009,   // GetFailLog
            0x0C0001,   // GetDisplayInfo
            0x0C0004,   // GetOneshotLog
        };
        private static readonly uint[] FROM_UNIT_PROJECT_LISTS = { 0x010000, 0x0C0001 };

        // The unit's project folder, and the list type of each of its files (data access layer,
        // FileNameOnUnit and FileType).
        private const string SD_FOLDER = "/SD";
        private const string PROJECT_FOLDER = "/SD/PROJECT_7/";
        private static readonly Dictionary<string, uint> PROJECT_FILE_TYPES = new Dictionary<string, uint>
        {
            { "unit_config.bin", 0x00 },    // UnitProject
            { "unit_config2.bin", 0x00 },
            { "oneshot_config.bin", 0x01 }, // OneshotProject
            { "tool_config.mu2", 0x10 },    // ToolProject
            { "id_define.mu2", 0x11 },      // DiagnosisProject
        };

        // The unit's configuration file as the data access layer writes it (UnitDataAccessor):
        // version 4 bytes, then per table its ID, record count, size of the records and size of
        // one record (14 bytes) and the records, and a CRC32 at the end. The tables read here
        // (PD.Unit.TableID) and the places of their values.
        private static readonly string[] UNIT_CONFIG_FILES = { "unit_config2.bin", "unit_config.bin" };
        private const ushort TABLE_PROJECT_INFO = 18;   // update time 8, padding 8, UTF-16 name 202
        private const ushort TABLE_VERIFYING = 19;      // project update time 8, padding 24, CRC32 of the tool file
        private const ushort TABLE_ACTIONS = 107;
        private const int PROJECT_NAME_OFFSET = 16;
        private const int PROJECT_NAME_SIZE = 202;
        private const int VERIFYING_CRC_OFFSET = 32;

        // Unit diagnosis answer: GetErrorResponse 8, 16 UnitErrorInfo of 144, LEDInfo 52,
        // ProductInfo 392 (three strings of 2 + 126 bytes and a time of 8), and from sub-version 4
        // the type name (2 + 34).
        private const int UNIT_ERROR_SLOTS_SIZE = 16 * 144;
        private const int LED_INFO_SIZE = 52;
        private const int PRODUCT_STRING_SIZE = 126;
        private const int TYPE_NAME_SIZE = 34;
        private const byte UNIT_STATUS_RUN = 0;
        private const byte UNIT_STATUS_STOP = 1;
        private const byte SDCARD_STATUS_RUNNING = 1;

        // Authentication (GetAuthenticationRequest): length and Base64 text of the Shift_JIS bytes
        // of the user, then of the password, each in a field of 254 bytes. The tool reads 10 signed
        // in (with the AuthenticationInfo: ID, seconds, nanoseconds) and 12 wrong user or password.
        private const int AUTH_FIELD_SIZE = 2 + 254;
        private const uint AUTHENTICATED = 10;
        private const uint AUTHENTICATION_REFUSED = 12;

        // DB buffer diagnosis: two DBBufferDiagnosisInfo of 36 bytes (enabled, numbers, sizes and
        // rates in use, resend state, resend timing, restore behaviour, size in bytes), from the
        // DB buffers of the configuration (UnitDBBuffer: ID, send order in bit 0 and resend timing
        // 0 manual / 1 fixed time / 2 immediate above it, size in MB).
        private const ushort TABLE_DB_BUFFER = 102;
        private const int DBBUF_DIAGNOSIS_SIZE = 36;

        // Server communication test (GetCommuTestServerRequest: IP address, server type, timeout
        // in seconds, port). A failed test gives, after the progress answer, the error code and the
        // detail code of GetCommuTestResponse: the unit's error for a DB server (type 2) or an
        // application server not reached, and the socket error.
        private const byte SERVER_TYPE_DB = 0x02;
        private const ushort DB_SERVER_NOT_REACHED = 0x1C1A;
        private const ushort APP_SERVER_NOT_REACHED = 0x1D00;

        // Card diagnosis (GetSDCardDiagnosisResponse, 56 bytes): status, total, free and used size
        // (here in KB: the disk of the folder and what the folder holds) and the rate used.
        private const int SDCARD_DIAGNOSIS_SIZE = 56;

        // The one-shot log: records of DetailLogSummaryInfo (size of the detail, unit time, log
        // type, reserved, job, result) and RunningLogInfo (job, result, cause, detail flag, 2
        // reserved), listed as the one-shot event history (FileType.EventHistoryOneshot).
        private const string ONESHOT_LOG = "/SD/LOG/oneshot_event.log";
        private const uint ONESHOT_LOG_TYPE = 0x32;
        private const byte LOG_TYPE_EVENT = 0x02;
        private const byte JOB_RESULT_FAILURE = 0x00;
        private const byte JOB_RESULT_SUCCESS = 0x01;
        private const byte FAIL_AND_STOPPED = 5;

        // Add-ins: the tool puts an add-in's files under /SD/OPDTMP/NNN and asks for the install's
        // progress, which installs them to /SD/OPD/NNN. The information of one (RallevikInfo, 420
        // bytes) holds its ID, versions, states and names (UTF-8 in 126 bytes); the stand-in takes
        // versions and names from an add-in config (config.xml, root AddinContextInfo) among the
        // files put to it, the name in the language of the request, runs no add-in (stopped) and
        // grants no licence (not certified).
        private const string ADDIN_UPLOAD_FOLDER = "/SD/OPDTMP";
        private const string ADDIN_FOLDER = "/SD/OPD";
        private const string ADDIN_CONFIG = "config.xml";
        private const int ADDIN_INFO_SIZE = 420;
        private const int ADDIN_NAME_OFFSET = 36;
        private const byte ADDIN_STOPPED = 2;
        private const uint ADDIN_ALREADY_UNINSTALLED = 11;

        private const int TEST_SETTING_SIZE = 8;        // per job: job, 5 settings, 2 reserved
        private const int TEST_SETTING_JOBS = 64;
        private const int FW_PASSWORD_SIZE = 44;

        // Result codes: already set (firmware update lock), authentication failed.
        private const uint ALREADY_SET = 11;
        private const uint AUTHENTICATION_FAILED = 7;

        // Licence registration is always refused: "licence file invalid" and "temporary licence failed".
        private const uint LICENCE_REFUSED = 14;
        private const uint TEMP_LICENCE_REFUSED = 10;

        // The unit's own state: stopped or running, the configuration it runs (taken from the card
        // at start and on an update), the test settings and the firmware update lock.
        private readonly object m_State = new object();
        private bool m_Stopped;
        private byte[] m_RunningConfig;
        private byte[] m_TestSettings = new byte[TEST_SETTING_JOBS * TEST_SETTING_SIZE];
        private byte[] m_FwUpdatePassword;
        private uint m_AuthenticationID;

        private TcpListener m_Listener;
        private UdpClient m_Lookup;
        private List<TcpClient> m_Sessions = new List<TcpClient>();

        /// <summary>
        /// State of one signed-in session.
        /// </summary>
        private class Session
        {
            public NetworkStream Stream;
            public int ParmSize;
            public byte[] LastMode = new byte[8];
            public uint LastResult;
            public byte[] LastData = new byte[0];
        }

        public IPAddress Address { get; set; } = IPAddress.Loopback;
        public int Port { get; set; } = UnitManageClient.DEFAULT_PORT_ON_IP_ADDRESS;
        public int LookupPort { get; set; } = UnitLookupClient.DEFAULT_PORT;
        public string Folder { get; set; } = "UnitStandInFiles";

        /// <summary>
        /// The sign-in the tool uses (data access layer, UMCConst.CONNECT_USER and CONNECT_PASSWORD).
        /// </summary>
        public string UserName { get; set; } = "XMES_USER";
        public string Password { get; set; } = "XMES_PASS";

        /// <summary>
        /// A session silent this long (ms) is closed.
        /// </summary>
        public int IdleTimeout { get; set; } = UnitPacket.SERV_PS_TIMEOUT;

        /// <summary>
        /// Function version, hexadecimal digits as the unit reports them.
        /// </summary>
        public string FuncVersion { get; set; } = "02";
        public string TypeName { get; set; } = GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess.CommunicationConst.MESIF_TYPE_NEW_NAME;
        public string ProductInfo { get; set; } = "UNIT STAND-IN";
        public string HostName { get; set; } = Environment.MachineName;
        public string Comment { get; set; } = "unit stand-in";
        public byte[] MacAddress { get; set; } = { 0x02, 0x00, 0x00, 0x00, 0x00, 0x01 };

        public void Start()
        {
            Folder = Path.GetFullPath(Folder);
            Directory.CreateDirectory(Folder);
            m_RunningConfig = ReadUnitConfig();
            for (int i = 0; i < TEST_SETTING_JOBS; i++)
            {
                m_TestSettings[i * TEST_SETTING_SIZE] = (byte)(i + 1);
            }

            m_Listener = new TcpListener(Address, Port);
            m_Listener.Start();
            Port = ((IPEndPoint)m_Listener.LocalEndpoint).Port;

            m_Lookup = new UdpClient(new IPEndPoint(Address, LookupPort));
            LookupPort = ((IPEndPoint)m_Lookup.Client.LocalEndPoint).Port;

            StartThread(AcceptSessions, null);
            StartThread(AnswerLookups, null);
        }

        public void Dispose()
        {
            m_Listener.Stop();
            m_Lookup.Close();
            lock (m_Sessions)
            {
                foreach (TcpClient client in m_Sessions)
                {
                    client.Close();
                }
            }
        }

        private static void StartThread(ParameterizedThreadStart start, object arg)
        {
            Thread thread = new Thread(start);
            thread.IsBackground = true;
            thread.Start(arg);
        }

        private void AcceptSessions(object arg)
        {
            for (; ; )
            {
                TcpClient client;
                try
                {
                    client = m_Listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (m_Sessions)
                {
                    m_Sessions.Add(client);
                }
                StartThread(RunSession, client);
            }
        }

        private void RunSession(object arg)
        {
            TcpClient client = (TcpClient)arg;
            Session s = new Session();
            try
            {
                // Keep-alives keep a session open; one that stays silent ends with an IOException.
                client.ReceiveTimeout = IdleTimeout;
                s.Stream = client.GetStream();
                if (!SignIn(s))
                {
                    return;
                }

                List<byte[]> parts = new List<byte[]>();
                for (; ; )
                {
                    UnitPacket pkt = UnitPacket.Receive(s.Stream);
                    if (pkt == null)
                    {
                        return;
                    }
                    switch (pkt.Type)
                    {
                        case UnitPacket.TYPE_DISCONNECT:
                            UnitPacket.Send(s.Stream, UnitPacket.TYPE_DISCONNECT, 0, UnitPacket.FLAG_LAST, pkt.Seq, null, 0, 0);
                            return;
                        case UnitPacket.TYPE_ABORT:
                            parts.Clear();
                            break;
                        case UnitPacket.TYPE_REQUEST:
                            parts.Add(pkt.Data);
                            if (pkt.IsLast)
                            {
                                Answer(s, pkt.Code, pkt.Seq, parts);
                                parts.Clear();
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Unit stand-in: session ended ({0})", e.Message);
            }
            finally
            {
                lock (m_Sessions)
                {
                    m_Sessions.Remove(client);
                }
                client.Close();
            }
        }

        private bool SignIn(Session s)
        {
            UnitPacket pkt = UnitPacket.Receive(s.Stream);
            if (pkt == null || pkt.Type != UnitPacket.TYPE_CONNECT)
            {
                return false;
            }

            int parmSize;
            string userName, password;
            UnitPacket.ParseConnectReqParm(pkt.Data, out parmSize, out userName, out password);

            ushort result = UnitPacket.CONNECT_OK;
            if (userName != UserName)
            {
                result = UnitPacket.CONNECT_INVALID_USER;
            }
            else if (password != Password)
            {
                result = UnitPacket.CONNECT_INVALID_PASSWORD;
            }
            s.ParmSize = Math.Min(parmSize, UnitPacket.MAX_PARM_SIZE);

            byte[] rsp = UnitPacket.MakeConnectRspParm(s.ParmSize);
            UnitPacket.Send(s.Stream, UnitPacket.TYPE_CONNECT, result, UnitPacket.FLAG_LAST, pkt.Seq, rsp, 0, rsp.Length);
            Console.WriteLine("Unit stand-in: sign-in of '{0}' {1}", userName,
                (result == UnitPacket.CONNECT_OK) ? "accepted" : "refused");
            return result == UnitPacket.CONNECT_OK;
        }

        private void Answer(Session s, ushort code, ushort seq, List<byte[]> parts)
        {
            try
            {
                switch (code)
                {
                    case REQ_PRODUCT_INFO:
                        SendResponse(s, seq, 0, MakeNameResponse(ProductInfo));
                        break;
                    case REQ_FUNC_VERSION:
                        byte[] version = MakeNameResponse(ProductInfo);
                        Array.Resize(ref version, NAME_RESPONSE_SIZE + 8);
                        Encoding.ASCII.GetBytes(FuncVersion, 0, FuncVersion.Length, version, NAME_RESPONSE_SIZE + 4);
                        SendResponse(s, seq, 0, version);
                        break;
                    case REQ_UNIT_TYPENAME:
                    case REQ_NUNIT_TYPENAME:
                        SendResponse(s, seq, 0, MakeNameResponse(TypeName));
                        break;
                    case REQ_UNIT_PROCESS:
                        SendResponse(s, seq, 0, ExecUnitProcess(s, parts.SelectMany(p => p).ToArray()));
                        break;
                    case FilePacket.REQ_PUT_FILE:
                        PutFile(s, seq, parts);
                        break;
                    case FilePacket.REQ_GET_FILE:
                        GetFile(s, seq, parts[0]);
                        break;
                    case FilePacket.REQ_GET_FILE_LIST:
                        GetFileList(s, seq, parts[0]);
                        break;
                    case FilePacket.REQ_DELETE_FILE:
                        DeleteFile(s, seq, parts[0]);
                        break;
                    default:
                        SendResponse(s, seq, UnitFileRspCode.INVALID_REQUEST, new byte[0]);
                        break;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                SendResponse(s, seq, UnitFileRspCode.PARM_ERROR, new byte[0]);
            }
        }

        /// <summary>
        /// Sends data as the response to request seq, in packets of the agreed size.
        /// </summary>
        private static void SendResponse(Session s, ushort seq, ushort code, byte[] data)
        {
            int offset = 0;
            do
            {
                int len = Math.Min(data.Length - offset, s.ParmSize);
                offset += len;
                UnitPacket.Send(s.Stream, UnitPacket.TYPE_RESPONSE, code,
                    (offset >= data.Length) ? UnitPacket.FLAG_LAST : (ushort)0, seq, data, offset - len, len);
            }
            while (offset < data.Length);
        }

        /// <summary>
        /// Answer of the type name, product info and (first part of) function version requests.
        /// </summary>
        private static byte[] MakeNameResponse(string name)
        {
            byte[] rsp = new byte[NAME_RESPONSE_SIZE];
            UnitPacket.PutInt(rsp, 4, CODE_PAGE_ASCII);
            Encoding.ASCII.GetBytes(name, 0, Math.Min(name.Length, NAME_RESPONSE_SIZE - 8), rsp, 8);
            return rsp;
        }

        /// <summary>
        /// Answers a unit process request: the request header comes back marked complete, with the
        /// result and data of the request. A progress query reports the last request as complete
        /// with its result (a refusal of the request, else what the request left for its progress)
        /// and data.
        /// </summary>
        private byte[] ExecUnitProcess(Session s, byte[] req)
        {
            if (req.Length < HEADER_SIZE)
            {
                throw new ArgumentOutOfRangeException();
            }

            uint fromUnit = UnitPacket.GetUInt(req, HEADER_FROM_UNIT, req.Length);
            uint result = 0;
            byte[] body = new byte[0];

            if (fromUnit == FROM_UNIT_GET_PROGRESS)
            {
                if (UnitPacket.GetUInt(req, REQUEST_SIZE + 4, req.Length) == FROM_UNIT_ADDIN_INSTALL)
                {
                    lock (m_State)
                    {
                        InstallAddins();
                    }
                }
                body = new byte[16 + s.LastData.Length];
                Buffer.BlockCopy(s.LastMode, 0, body, 0, 8);
                body[8] = PROCESS_COMPLETE;
                body[9] = 100;
                UnitPacket.PutUInt(body, 12, s.LastResult);
                Buffer.BlockCopy(s.LastData, 0, body, 16, s.LastData.Length);
            }
            else
            {
                s.LastResult = 0;
                s.LastData = new byte[0];
                lock (m_State)
                {
                    body = ExecUnitRequest(s, fromUnit, req, ref result);
                }
                Buffer.BlockCopy(req, HEADER_PROCESS_MODE, s.LastMode, 0, 8);
                if (0 != result)
                {
                    s.LastResult = result;
                }
            }

            byte[] rsp = new byte[HEADER_SIZE + 8 + body.Length];
            Buffer.BlockCopy(req, 0, rsp, 0, HEADER_SIZE);
            rsp[HEADER_COMMAND] = COMPLETE_COMMAND;
            UnitPacket.PutUInt(rsp, HEADER_SIZE, (uint)(4 + body.Length));
            UnitPacket.PutUInt(rsp, HEADER_SIZE + 4, result);
            Buffer.BlockCopy(body, 0, rsp, HEADER_SIZE + 8, body.Length);
            return rsp;
        }

        /// <summary>
        /// Carries out a unit process request on the unit's state and returns the data of its
        /// answer. A licence registration is always refused; a temporary one is accepted and refused
        /// in the progress answer.
        /// </summary>
        private byte[] ExecUnitRequest(Session s, uint fromUnit, byte[] req, ref uint result)
        {
            switch (fromUnit)
            {
                case FROM_UNIT_AUTHENTICATION:
                    if (!IsAuthText(req, REQUEST_SIZE, UserName) || !IsAuthText(req, REQUEST_SIZE + AUTH_FIELD_SIZE, Password))
                    {
                        result = AUTHENTICATION_REFUSED;
                        break;
                    }
                    result = AUTHENTICATED;
                    return BitConverter.GetBytes(++m_AuthenticationID)
                        .Concat(BitConverter.GetBytes((uint)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds))
                        .Concat(new byte[4]).ToArray();
                case FROM_UNIT_REGIST_LICENCE:
                    result = LICENCE_REFUSED;
                    break;
                case FROM_UNIT_TEMP_LICENCE:
                    s.LastResult = TEMP_LICENCE_REFUSED;
                    break;
                case FROM_UNIT_COMMUTEST_SERVER:
                    s.LastData = TestServer(req);
                    s.LastResult = (0 == s.LastData.Length) ? 0 : PROCESS_ERROR;
                    break;
                case FROM_UNIT_DIAGNOSIS_DBBUF:
                    return MakeDBBufferDiagnosis();
                case FROM_UNIT_VERIFY_PROJECT:
                    byte[] onCard = ReadUnitConfig();
                    return new byte[] { (byte)((onCard != null) ? 1 : 0), 0, 0, 0 }
                        .Concat(MakeVerification(m_RunningConfig)).Concat(MakeVerification(onCard)).ToArray();
                case FROM_UNIT_DIAGNOSIS_UNIT:
                    return MakeUnitDiagnosis(4 <= req[HEADER_SUBVERSION]);
                case FROM_UNIT_STOP:
                case FROM_UNIT_START:
                    m_Stopped = (fromUnit == FROM_UNIT_STOP);
                    break;
                case FROM_UNIT_UPDATE_PROJECT:
                    m_RunningConfig = ReadUnitConfig();
                    break;
                case FROM_UNIT_UPDATE_STATUS:
                    bool isSame = MakeVerification(m_RunningConfig).SequenceEqual(MakeVerification(ReadUnitConfig()));
                    return new byte[] { (byte)(isSame ? 1 : 0), m_Stopped ? UNIT_STATUS_STOP : UNIT_STATUS_RUN, 0, 0 };
                case FROM_UNIT_SET_TEST_SETTING:
                    int job = req[REQUEST_SIZE];
                    if (job < 1 || job > TEST_SETTING_JOBS)
                    {
                        throw new ArgumentOutOfRangeException();
                    }
                    Buffer.BlockCopy(req, REQUEST_SIZE, m_TestSettings, (job - 1) * TEST_SETTING_SIZE, TEST_SETTING_SIZE);
                    break;
                case FROM_UNIT_GET_TEST_SETTING:
                    return (byte[])m_TestSettings.Clone();
                case FROM_UNIT_DIAGNOSIS_SD:
                    return MakeSDCardDiagnosis();
                case FROM_UNIT_FORMAT_SD:
                    if (Directory.Exists(ToLocalPath(SD_FOLDER)))
                    {
                        Directory.Delete(ToLocalPath(SD_FOLDER), true);
                    }
                    break;
                case FROM_UNIT_EXEC_ONESHOT:
                    WriteOneshotLog();
                    break;
                case FROM_UNIT_FW_UPDATE_INFO:
                    return BitConverter.GetBytes((m_FwUpdatePassword != null) ? 1u : 0u);
                case FROM_UNIT_FW_UPDATE_PROHIBIT:
                case FROM_UNIT_FW_UPDATE_RELEASE:
                    byte[] password = req.Skip(REQUEST_SIZE).Take(FW_PASSWORD_SIZE).ToArray();
                    if ((m_FwUpdatePassword != null) != (fromUnit == FROM_UNIT_FW_UPDATE_RELEASE))
                    {
                        result = ALREADY_SET;
                    }
                    else if (m_FwUpdatePassword != null && !m_FwUpdatePassword.SequenceEqual(password))
                    {
                        result = AUTHENTICATION_FAILED;
                    }
                    else
                    {
                        m_FwUpdatePassword = (fromUnit == FROM_UNIT_FW_UPDATE_PROHIBIT) ? password : null;
                    }
                    break;
                case FROM_UNIT_UNIT_TIME:
                    return MakeUnitTime(DateTime.Now);
                case FROM_UNIT_ADDIN_UNINSTALL:
                    string addin = ToLocalPath(string.Format("{0}/{1:000}", ADDIN_FOLDER, UnitPacket.GetUShort(req, REQUEST_SIZE, req.Length)));
                    if (!Directory.Exists(addin))
                    {
                        result = ADDIN_ALREADY_UNINSTALLED;
                        break;
                    }
                    Directory.Delete(addin, true);
                    break;
                case FROM_UNIT_ADDIN_INFO:
                    return MakeAddinInfo(Encoding.ASCII.GetString(req, REQUEST_SIZE, 8).TrimEnd('\0'));
                default:
                    if (FROM_UNIT_FILE_LISTS.Contains(fromUnit))
                    {
                        return MakeFileNameList(fromUnit);
                    }
                    break;
            }
            return new byte[0];
        }

        /// <summary>
        /// Installs the add-ins put to the card: each folder NNN of the upload folder becomes the
        /// installed add-in NNN, in place of an earlier one.
        /// </summary>
        private void InstallAddins()
        {
            string upload = ToLocalPath(ADDIN_UPLOAD_FOLDER);
            if (!Directory.Exists(upload))
            {
                return;
            }
            foreach (string folder in Directory.GetDirectories(upload))
            {
                string installed = Path.Combine(ToLocalPath(ADDIN_FOLDER), Path.GetFileName(folder));
                if (Directory.Exists(installed))
                {
                    Directory.Delete(installed, true);
                }
                Directory.CreateDirectory(Path.GetDirectoryName(installed));
                Directory.Move(folder, installed);
            }
        }

        /// <summary>
        /// The information of the installed add-ins: count, over-limit flag, reserved, then one
        /// record per add-in, with its names in the given language ("JP" or another).
        /// </summary>
        private byte[] MakeAddinInfo(string langCode)
        {
            string folder = ToLocalPath(ADDIN_FOLDER);
            ushort[] ids = Directory.Exists(folder) ? Directory.GetDirectories(folder).Select(Path.GetFileName)
                .Where(n => n.All(char.IsDigit)).Select(ushort.Parse).OrderBy(n => n).ToArray() : new ushort[0];
            byte[] info = new byte[4 + ids.Length * ADDIN_INFO_SIZE];
            UnitPacket.PutUShort(info, 0, (ushort)ids.Length);
            for (int i = 0; i < ids.Length; i++)
            {
                int it = 4 + i * ADDIN_INFO_SIZE;
                UnitPacket.PutUShort(info, it, ids[i]);
                UnitPacket.PutUShort(info, it + 10, ADDIN_STOPPED);
                XElement config = ReadAddinConfig(Path.Combine(folder, ids[i].ToString("000")));
                if (config == null)
                {
                    continue;
                }
                string[] versions = { "swVer", "subVer", "rmesopdVer", "exVer" };
                for (int v = 0; v < versions.Length; v++)
                {
                    ushort version;
                    ushort.TryParse((string)config.Element(versions[v]), out version);
                    UnitPacket.PutUShort(info, it + 2 + v * 2, version);
                }
                string[] names = { (langCode == "JP") ? "kindNameJP" : "kindNameEN", "publisher", "typeName" };
                for (int n = 0; n < names.Length; n++)
                {
                    byte[] text = Encoding.UTF8.GetBytes((string)config.Element(names[n]) ?? string.Empty);
                    int size = Math.Min(text.Length, PRODUCT_STRING_SIZE);
                    UnitPacket.PutUShort(info, it + ADDIN_NAME_OFFSET + n * (2 + PRODUCT_STRING_SIZE), (ushort)size);
                    Buffer.BlockCopy(text, 0, info, it + ADDIN_NAME_OFFSET + n * (2 + PRODUCT_STRING_SIZE) + 2, size);
                }
            }
            return info;
        }

        /// <summary>
        /// The add-in config among the files of an installed add-in, or null.
        /// </summary>
        private static XElement ReadAddinConfig(string folder)
        {
            foreach (string path in Directory.GetFiles(folder, ADDIN_CONFIG, SearchOption.AllDirectories))
            {
                try
                {
                    XElement config = XElement.Load(path);
                    if (config.Name == "AddinContextInfo")
                    {
                        return config;
                    }
                }
                catch (XmlException)
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Whether the authentication field at it holds the text as the tool sends it.
        /// </summary>
        private static bool IsAuthText(byte[] req, int it, string text)
        {
            string sent = Encoding.ASCII.GetString(req, it + 2, UnitPacket.GetUShort(req, it, req.Length));
            return sent == Convert.ToBase64String(Encoding.GetEncoding("Shift_JIS").GetBytes(text));
        }

        /// <summary>
        /// The server communication test: a TCP connection to the server's address and port within
        /// its timeout. Empty on success, else the error code, 2 reserved and the socket error.
        /// </summary>
        private static byte[] TestServer(byte[] req)
        {
            IPAddress address = new IPAddress(req.Skip(REQUEST_SIZE).Take(4).ToArray());
            int port = UnitPacket.GetUShort(req, REQUEST_SIZE + 6, req.Length);
            SocketError error = SocketError.TimedOut;
            using (TcpClient client = new TcpClient(address.AddressFamily))
            {
                try
                {
                    if (client.ConnectAsync(address, port).Wait(req[REQUEST_SIZE + 5] * 1000))
                    {
                        return new byte[0];
                    }
                }
                catch (AggregateException e)
                {
                    SocketException refused = e.InnerException as SocketException;
                    error = (refused != null) ? refused.SocketErrorCode : SocketError.SocketError;
                }
            }
            byte[] data = new byte[8];
            UnitPacket.PutUShort(data, 0, (req[REQUEST_SIZE + 4] == SERVER_TYPE_DB) ? DB_SERVER_NOT_REACHED : APP_SERVER_NOT_REACHED);
            UnitPacket.PutUInt(data, 4, (uint)error);
            return data;
        }

        /// <summary>
        /// The DB buffer diagnosis: the DB buffers of the configuration the unit runs, enabled and
        /// holding nothing.
        /// </summary>
        private byte[] MakeDBBufferDiagnosis()
        {
            uint count;
            byte[] buffers = FindRecords(m_RunningConfig, TABLE_DB_BUFFER, out count);
            byte[] rsp = new byte[2 * DBBUF_DIAGNOSIS_SIZE];
            for (int i = 0; i < count; i++)
            {
                int record = i * (buffers.Length / (int)count);
                int it = (buffers[record] - 1) * DBBUF_DIAGNOSIS_SIZE;
                UnitPacket.PutUShort(rsp, it, 1);
                UnitPacket.PutUShort(rsp, it + 26, (ushort)(2 - (buffers[record + 1] >> 1)));
                UnitPacket.PutUShort(rsp, it + 28, (ushort)(buffers[record + 1] & 1));
                UnitPacket.PutUInt(rsp, it + 32, (uint)BitConverter.ToUInt16(buffers, record + 2) * 1024 * 1024);
            }
            return rsp;
        }

        /// <summary>
        /// The newest unit configuration file on the card, or null.
        /// </summary>
        private byte[] ReadUnitConfig()
        {
            FileInfo file = UNIT_CONFIG_FILES.Select(n => new FileInfo(ToLocalPath(PROJECT_FOLDER + n)))
                .Where(f => f.Exists).OrderByDescending(f => f.LastWriteTimeUtc).FirstOrDefault();
            return (file != null) ? File.ReadAllBytes(file.FullName) : null;
        }

        /// <summary>
        /// The records of a table of a unit configuration file, or null.
        /// </summary>
        private static byte[] FindRecords(byte[] config, ushort tableID, out uint count)
        {
            count = 0;
            for (int it = 4; config != null && it + 14 <= config.Length - 4; )
            {
                int size = (int)BitConverter.ToUInt32(config, it + 6);
                if (BitConverter.ToUInt16(config, it) == tableID)
                {
                    count = BitConverter.ToUInt32(config, it + 2);
                    return config.Skip(it + 14).Take(size).ToArray();
                }
                it += 14 + size;
            }
            return null;
        }

        /// <summary>
        /// VerificationInfo of a configuration: the CRC32 of the tool file and the update time of
        /// the project it was made from (zero without a configuration).
        /// </summary>
        private static byte[] MakeVerification(byte[] config)
        {
            uint count;
            byte[] verifying = FindRecords(config, TABLE_VERIFYING, out count) ?? new byte[VERIFYING_CRC_OFFSET + 4];
            return verifying.Skip(VERIFYING_CRC_OFFSET).Take(4).Concat(verifying.Take(8)).ToArray();
        }

        /// <summary>
        /// The unit diagnosis: state of the unit and the card, no errors, the lamps, and the
        /// product information with the name and update time of the project the unit runs.
        /// </summary>
        private byte[] MakeUnitDiagnosis(bool withTypeName)
        {
            byte[] rsp = new byte[8 + UNIT_ERROR_SLOTS_SIZE + LED_INFO_SIZE + 3 * (2 + PRODUCT_STRING_SIZE) + 8
                + (withTypeName ? 2 + TYPE_NAME_SIZE : 0)];
            rsp[0] = m_Stopped ? UNIT_STATUS_STOP : UNIT_STATUS_RUN;
            rsp[1] = SDCARD_STATUS_RUNNING;
            int it = 8 + UNIT_ERROR_SLOTS_SIZE;
            UnitPacket.PutUShort(rsp, it, (ushort)(m_Stopped ? 0 : 1));     // RUN
            UnitPacket.PutUShort(rsp, it + 8, 1);                           // CARD RDY
            it += LED_INFO_SIZE;

            uint count;
            byte[] info = FindRecords(m_RunningConfig, TABLE_PROJECT_INFO, out count) ?? new byte[PROJECT_NAME_OFFSET + PROJECT_NAME_SIZE];
            int nameSize = 0;
            while (nameSize < PRODUCT_STRING_SIZE && (info[PROJECT_NAME_OFFSET + nameSize] | info[PROJECT_NAME_OFFSET + nameSize + 1]) != 0)
            {
                nameSize += 2;
            }
            it = PutProductString(rsp, it, Encoding.ASCII.GetBytes(BitConverter.ToString(MacAddress).Replace("-", "")));
            it = PutProductString(rsp, it, Encoding.ASCII.GetBytes(FuncVersion));
            it = PutProductString(rsp, it, info.Skip(PROJECT_NAME_OFFSET).Take(nameSize).ToArray());
            Buffer.BlockCopy(info, 0, rsp, it, 8);
            if (withTypeName)
            {
                UnitPacket.PutUShort(rsp, it + 8, (ushort)TypeName.Length);
                Encoding.ASCII.GetBytes(TypeName, 0, Math.Min(TypeName.Length, TYPE_NAME_SIZE), rsp, it + 10);
            }
            return rsp;
        }

        /// <summary>
        /// The card diagnosis: a ready card the size of the folder's disk, used by the folder.
        /// </summary>
        private byte[] MakeSDCardDiagnosis()
        {
            DriveInfo drive = new DriveInfo(Path.GetPathRoot(Folder));
            uint total = (uint)Math.Min(drive.TotalSize / 1024, uint.MaxValue);
            uint used = (uint)(new DirectoryInfo(Folder).GetFiles("*", SearchOption.AllDirectories).Sum(f => f.Length) / 1024);
            byte[] rsp = new byte[SDCARD_DIAGNOSIS_SIZE];
            UnitPacket.PutUShort(rsp, 0, SDCARD_STATUS_RUNNING);
            UnitPacket.PutUInt(rsp, 4, total);
            UnitPacket.PutUInt(rsp, 8, total - Math.Min(used, total));
            UnitPacket.PutUInt(rsp, 12, used);
            UnitPacket.PutUShort(rsp, 16, (ushort)((total == 0) ? 0 : (ulong)used * 100 / total));
            return rsp;
        }

        private static int PutProductString(byte[] rsp, int it, byte[] text)
        {
            UnitPacket.PutUShort(rsp, it, (ushort)text.Length);
            Buffer.BlockCopy(text, 0, rsp, it + 2, text.Length);
            return it + 2 + PRODUCT_STRING_SIZE;
        }

        /// <summary>
        /// A time as the unit gives it (ErrorTimeInfo: offset, reserved, then BCD digits of the
        /// year's last two, month, day, hour, minute, second, weekday, year's first two,
        /// milliseconds' first and last two).
        /// </summary>
        private static byte[] MakeUnitTime(DateTime time)
        {
            int[] values = { time.Year % 100, time.Month, time.Day, time.Hour, time.Minute, time.Second,
                (int)time.DayOfWeek, time.Year / 100, time.Millisecond / 100, time.Millisecond % 100 };
            byte[] rsp = new byte[16];
            for (int i = 0; i < values.Length; i++)
            {
                rsp[2 + i] = (byte)(((values[i] / 10) << 4) | (values[i] % 10));
            }
            return rsp;
        }

        /// <summary>
        /// Runs the job of the one-shot configuration put to the unit and logs it. The stand-in
        /// reaches no device and no database, so a job that has actions fails and stops.
        /// </summary>
        private void WriteOneshotLog()
        {
            byte[] config = File.Exists(ToLocalPath(PROJECT_FOLDER + "oneshot_config.bin"))
                ? File.ReadAllBytes(ToLocalPath(PROJECT_FOLDER + "oneshot_config.bin")) : null;
            uint actions;
            FindRecords(config, TABLE_ACTIONS, out actions);
            byte result = (actions == 0) ? JOB_RESULT_SUCCESS : JOB_RESULT_FAILURE;

            byte[] log = new byte[16 + 6];
            UnitPacket.PutUInt(log, 0, 6);
            UnitPacket.PutUInt(log, 4, (uint)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds);
            log[12] = LOG_TYPE_EVENT;
            log[15] = result;
            log[17] = result;
            log[18] = (actions == 0) ? (byte)0 : FAIL_AND_STOPPED;
            string path = ToLocalPath(ONESHOT_LOG);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, log);
        }

        /// <summary>
        /// The listing of a read request: count, reserved, major and minor version, then one name
        /// entry (type, full unit path) per file. ReadProject and GetDisplayInfo list the project
        /// files kept in the folder, GetOneshotLog the log of the last one-shot; the stand-in runs
        /// no jobs, so the other log listings are empty.
        /// </summary>
        private byte[] MakeFileNameList(uint fromUnit)
        {
            Dictionary<string, uint> files = (fromUnit == FROM_UNIT_GET_ONESHOT_LOG)
                ? new Dictionary<string, uint> { { ONESHOT_LOG, ONESHOT_LOG_TYPE } }
                : PROJECT_FILE_TYPES.Where(f => FROM_UNIT_PROJECT_LISTS.Contains(fromUnit))
                    .ToDictionary(f => PROJECT_FOLDER + f.Key, f => f.Value);
            string[] names = files.Keys.Where(n => File.Exists(ToLocalPath(n))).ToArray();

            byte[] list = new byte[4 + names.Length * FILE_NAME_INFO_SIZE];
            list[0] = (byte)names.Length;
            list[2] = 1;
            for (int i = 0; i < names.Length; i++)
            {
                int it = 4 + i * FILE_NAME_INFO_SIZE;
                string path = names[i];
                UnitPacket.PutUInt(list, it, files[path]);
                UnitPacket.PutUShort(list, it + 4, (ushort)path.Length);
                Encoding.ASCII.GetBytes(path, 0, path.Length, list, it + 6);
            }
            return list;
        }

        /// <summary>
        /// The file of a unit path in the folder, or null for a path that would leave it.
        /// </summary>
        private string ToLocalPath(string unitPath)
        {
            string[] names = unitPath.Split(new char[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string name in names)
            {
                if (name == "." || name == ".." || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.Contains(':'))
                {
                    return null;
                }
            }
            return Path.Combine(Folder, string.Join(Path.DirectorySeparatorChar.ToString(), names));
        }

        private string ParsePath(byte[] parm)
        {
            string pathName, newName;
            long value;
            bool writeForce, isConfig;
            FilePacket.ParseReqParm(parm, parm.Length, out pathName, out newName, out value, out writeForce, out isConfig);
            return ToLocalPath(pathName);
        }

        private void PutFile(Session s, ushort seq, List<byte[]> parts)
        {
            string path = ParsePath(parts[0]);
            ushort code = UnitFileRspCode.SUCCESS;
            if (path == null)
            {
                code = UnitFileRspCode.BAD_PATHNAME;
            }
            else if (Directory.Exists(path))
            {
                code = UnitFileRspCode.IS_NOT_FILE;
            }
            else
            {
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                    {
                        for (int i = 1; i < parts.Count; i++)
                        {
                            fs.Write(parts[i], 0, parts[i].Length);
                        }
                    }
                }
                catch (IOException)
                {
                    code = UnitFileRspCode.FILE_IO_ERROR;
                }
            }
            SendResponse(s, seq, code, new byte[0]);
        }

        private void GetFile(Session s, ushort seq, byte[] parm)
        {
            string path = ParsePath(parm);
            ushort code = UnitFileRspCode.SUCCESS;
            byte[] data = new byte[0];
            if (path == null)
            {
                code = UnitFileRspCode.BAD_PATHNAME;
            }
            else if (Directory.Exists(path))
            {
                code = UnitFileRspCode.IS_NOT_FILE;
            }
            else if (!File.Exists(path))
            {
                code = UnitFileRspCode.FILE_NOT_FOUND;
            }
            else
            {
                try
                {
                    data = File.ReadAllBytes(path);
                }
                catch (IOException)
                {
                    code = UnitFileRspCode.FILE_IO_ERROR;
                }
            }

            byte[] rsp = new byte[FilePacket.GET_FILE_RSP_SIZE + data.Length];
            FilePacket.MakeGetFileRspParm(rsp, data.Length);
            Buffer.BlockCopy(data, 0, rsp, FilePacket.GET_FILE_RSP_SIZE, data.Length);
            SendResponse(s, seq, code, rsp);
        }

        private void GetFileList(Session s, ushort seq, byte[] parm)
        {
            string path = ParsePath(parm);
            if (path == null || !Directory.Exists(path))
            {
                SendResponse(s, seq, (path == null) ? UnitFileRspCode.BAD_PATHNAME
                    : File.Exists(path) ? UnitFileRspCode.IS_NOT_DIR : UnitFileRspCode.FILE_NOT_FOUND, new byte[0]);
                return;
            }

            // Each packet holds whole entries only.
            byte[] entry = new byte[s.ParmSize];
            MemoryStream packet = new MemoryStream();
            foreach (FileSystemInfo info in new DirectoryInfo(path).GetFileSystemInfos())
            {
                FileInfo file = info as FileInfo;
                int len = FilePacket.MakeGetFileListRspEntry(entry, 0, new UnitFileInfo(info.Name,
                    (file != null) ? file.Length : 0, info.LastWriteTime,
                    (file != null) ? UnitFileAttributes.NORMAL : UnitFileAttributes.DIRECTORY));
                if (packet.Length + len > s.ParmSize)
                {
                    UnitPacket.Send(s.Stream, UnitPacket.TYPE_RESPONSE, UnitFileRspCode.SUCCESS, 0, seq,
                        packet.ToArray(), 0, (int)packet.Length);
                    packet.SetLength(0);
                }
                packet.Write(entry, 0, len);
            }
            UnitPacket.Send(s.Stream, UnitPacket.TYPE_RESPONSE, UnitFileRspCode.SUCCESS, UnitPacket.FLAG_LAST, seq,
                packet.ToArray(), 0, (int)packet.Length);
        }

        private void DeleteFile(Session s, ushort seq, byte[] parm)
        {
            string path = ParsePath(parm);
            ushort code = UnitFileRspCode.SUCCESS;
            try
            {
                if (path == null)
                {
                    code = UnitFileRspCode.BAD_PATHNAME;
                }
                else if (File.Exists(path))
                {
                    File.Delete(path);
                }
                else if (Directory.Exists(path))
                {
                    Directory.Delete(path, false);
                }
                else
                {
                    code = UnitFileRspCode.FILE_NOT_FOUND;
                }
            }
            catch (IOException)
            {
                code = UnitFileRspCode.FILE_ACCESS_DENIED;
            }
            SendResponse(s, seq, code, new byte[0]);
        }

        /// <summary>
        /// Answers lookup requests, and confirm requests for this unit's MAC address, to the
        /// address they came from.
        /// </summary>
        private void AnswerLookups(object arg)
        {
            byte[] rsp = new byte[LookupPacket.MAX_PACKET_SIZE];
            for (; ; )
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] req;
                try
                {
                    req = m_Lookup.Receive(ref from);
                }
                catch (SocketException)
                {
                    continue;
                }
                catch (Exception)
                {
                    return;
                }

                uint dstIPAddr = UnitPacket.GetUIntBE(from.Address.GetAddressBytes(), 0, 4);
                int len = 0;
                switch (LookupPacket.ParseRequestHeader(req, req.Length))
                {
                    case LookupPacket.PKT_TYPE_LOOKUP:
                        len = LookupPacket.MakeLookupResponse(rsp, dstIPAddr, MacAddress, HostName, Comment);
                        len += LookupPacket.PutStr(rsp, len, TypeName);
                        break;
                    case LookupPacket.PKT_TYPE_CONFIRM:
                        if (req.Length >= LookupPacket.HEADER_SIZE + 6 &&
                            req.Skip(LookupPacket.PKT_DATA + LookupPacket.CONFIRM_REQ_MACADDR).Take(6).SequenceEqual(MacAddress))
                        {
                            len = LookupPacket.MakeConfirmResponse(rsp, dstIPAddr, MacAddress);
                        }
                        break;
                }
                if (len > 0)
                {
                    m_Lookup.Send(rsp, len, from);
                }
            }
        }
    }
}
