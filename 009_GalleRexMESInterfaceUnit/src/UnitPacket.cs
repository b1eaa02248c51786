using System;
using System.IO;

namespace GalleRex.MESInterfaceUnit
{
    /// <summary>
    /// One packet of the TCP session between the tool and the unit. Both ends of the session (this
    /// client and the unit stand-in) write and read packets only through this class. A packet is a
    /// 12-byte header and its data part, little-endian:
    ///   0 uint   size of the data part
    ///   4 ushort packet type (TYPE_*)
    ///   6 ushort code: request code, response code, sign-in result or unit status
    ///   8 ushort flags (FLAG_LAST on the last packet of a request or of a response)
    ///  10 ushort sequence number of the request that a response, progress or abort belongs to
    /// A request is sent in 1..n TYPE_REQUEST packets and answered by 1..n TYPE_RESPONSE packets;
    /// no data part is larger than the size agreed at sign-in.
    /// </summary>
    internal class UnitPacket : PacketUtility
    {
        /// <summary>
        /// The unit ends a session that has been silent this long (ms). The client sends a
        /// keep-alive every fifth of it.
        /// </summary>
        public const int SERV_PS_TIMEOUT = 10000;

        /// <summary>
        /// Largest data part of a request or response packet that the tool asks for at sign-in.
        /// The unit may grant less.
        /// </summary>
        public const int MAX_PARM_SIZE = 4352;

        public const int HEADER_SIZE = 12;

        /// <summary>
        /// A header announcing more data than this can only come from a broken stream.
        /// </summary>
        public const int MAX_DATA_SIZE = 0x100000;

        // パケット種別
        public const ushort TYPE_CONNECT = 1;       // sign-in; the unit answers with the result as code
        public const ushort TYPE_DISCONNECT = 2;    // sign-out; the unit answers the same and closes
        public const ushort TYPE_KEEPALIVE = 3;     // keeps a silent session open; not answered
        public const ushort TYPE_REQUEST = 4;
        public const ushort TYPE_RESPONSE = 5;
        public const ushort TYPE_ABORT = 6;         // drop the rest of request Seq and its answer
        public const ushort TYPE_PROGRESS = 7;      // from the unit: int current, int total
        public const ushort TYPE_DSTRB_DATA = 8;    // pushed by the unit: data
        public const ushort TYPE_DSTRB_STATUS = 9;  // pushed by the unit: code status, int option

        public const ushort FLAG_LAST = 0x0001;

        // サインイン結果
        public const ushort CONNECT_OK = 0;
        public const ushort CONNECT_INVALID_USER = 1;
        public const ushort CONNECT_INVALID_PASSWORD = 2;
        public const ushort CONNECT_OVER = 3;
        public const ushort CONNECT_ALREADY = 4;

        public ushort Type;
        public ushort Code;
        public ushort Flags;
        public ushort Seq;
        public byte[] Data;

        public bool IsLast
        {
            get { return (Flags & FLAG_LAST) != 0; }
        }

        /// <summary>
        /// Writes one packet in a single write, so packets of different threads do not mix as
        /// long as each write is made under the caller's lock.
        /// </summary>
        public static void Send(Stream stream, ushort type, ushort code, ushort flags, ushort seq,
            byte[] data, int offset, int length)
        {
            byte[] buf = new byte[HEADER_SIZE + length];
            PutInt(buf, 0, length);
            PutUShort(buf, 4, type);
            PutUShort(buf, 6, code);
            PutUShort(buf, 8, flags);
            PutUShort(buf, 10, seq);
            if (length > 0)
            {
                Buffer.BlockCopy(data, offset, buf, HEADER_SIZE, length);
            }
            stream.Write(buf, 0, buf.Length);
        }

        /// <summary>
        /// Reads one packet. Returns null when the stream ends cleanly between packets; a stream
        /// that ends inside a packet throws EndOfStreamException, and a header announcing more than
        /// MAX_DATA_SIZE throws InvalidDataException.
        /// </summary>
        public static UnitPacket Receive(Stream stream)
        {
            byte[] head = new byte[HEADER_SIZE];
            if (!ReadFull(stream, head, true))
            {
                return null;
            }

            int length = GetInt(head, 0, HEADER_SIZE);
            if (length < 0 || length > MAX_DATA_SIZE)
            {
                throw new InvalidDataException();
            }

            UnitPacket pkt = new UnitPacket();
            pkt.Type = GetUShort(head, 4, HEADER_SIZE);
            pkt.Code = GetUShort(head, 6, HEADER_SIZE);
            pkt.Flags = GetUShort(head, 8, HEADER_SIZE);
            pkt.Seq = GetUShort(head, 10, HEADER_SIZE);
            pkt.Data = new byte[length];
            ReadFull(stream, pkt.Data, false);
            return pkt;
        }

        private static bool ReadFull(Stream stream, byte[] buf, bool endAllowed)
        {
            int got = 0;
            while (got < buf.Length)
            {
                int n = stream.Read(buf, got, buf.Length - got);
                if (n == 0)
                {
                    if (got == 0 && endAllowed)
                    {
                        return false;
                    }
                    throw new EndOfStreamException();
                }
                got += n;
            }
            return true;
        }

        /// <summary>
        /// Sign-in data: ushort data part size asked for, ushort reserved, user name and password
        /// as NUL-terminated strings.
        /// </summary>
        public static byte[] MakeConnectReqParm(int parmSize, string userName, string password)
        {
            System.Text.Encoding enc = System.Text.Encoding.Default;
            byte[] buf = new byte[4 + enc.GetByteCount(userName) + 1 + enc.GetByteCount(password) + 1];
            PutUShort(buf, 0, (ushort)parmSize);
            int it = 4;
            it += PutStr(buf, it, userName);
            PutStr(buf, it, password);
            return buf;
        }

        public static void ParseConnectReqParm(byte[] buf, out int parmSize, out string userName, out string password)
        {
            parmSize = GetUShort(buf, 0, buf.Length);
            int it = 4;
            it += GetStr(buf, it, buf.Length, out userName);
            GetStr(buf, it, buf.Length, out password);
        }

        /// <summary>
        /// Sign-in answer data: ushort data part size granted.
        /// </summary>
        public static byte[] MakeConnectRspParm(int parmSize)
        {
            byte[] buf = new byte[2];
            PutUShort(buf, 0, (ushort)parmSize);
            return buf;
        }

        public static int ParseConnectRspParm(byte[] buf)
        {
            return GetUShort(buf, 0, buf.Length);
        }
    }
}
