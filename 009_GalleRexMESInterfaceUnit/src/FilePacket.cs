using System;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit
{
    /// <summary>
    /// Response codes of the file requests.
    /// </summary>
    internal static class UnitFileRspCode
    {
        public const ushort SUCCESS = 0x0000;
        public const ushort INVALID_REQUEST = 0x1000;       // 未サポートの要求
        public const ushort PARM_ERROR = 0x1001;            // 不正な要求
        public const ushort NO_MEMORY = 0x1002;             // メモリ不足
        public const ushort FILE_IO_ERROR = 0x1003;         // I/Oエラー
        public const ushort PATH_TOO_LONG = 0x1004;         // ファイルパス上限オーバー
        public const ushort BAD_PATHNAME = 0x1005;          // パス名不正
        public const ushort FILE_ACCESS_DENIED = 0x1006;    // アクセス権限なし
        public const ushort DISK_FULL = 0x1007;             // ディスクに空きがない
        public const ushort DRV_DISABLED = 0x1008;          // ドライブアクセス禁止中
        public const ushort FILE_NOT_FOUND = 0x1009;
        public const ushort FILE_NOT_OPENED = 0x100A;
        public const ushort FILE_READONLY = 0x100B;
        public const ushort IS_NOT_FILE = 0x100C;
        public const ushort IS_NOT_DIR = 0x100D;
        public const ushort FILE_EXIST = 0x100E;
    }

    /// <summary>
    /// Data parts of the file requests (request codes 60160..65535) and of their responses, for
    /// both ends of the session. Every file request data part starts with 12 fixed bytes and then
    /// holds the unit path (for a rename also the new name) as NUL-terminated strings:
    ///   0 byte isConfig, 1 byte writeForce, 2 ushort reserved, 4 long file length or attributes
    /// A put sends this alone in its first packet and the file data in the packets after it.
    /// </summary>
    internal class FilePacket : PacketUtility
    {
        public const ushort REQ_PUT_FILE = 60161;
        public const ushort REQ_GET_FILE = 60162;
        public const ushort REQ_GET_FILE_LIST = 60163;
        public const ushort REQ_DELETE_FILE = 60164;
        public const ushort REQ_MAKE_DIR = 60165;
        public const ushort REQ_RENAME_FILE = 60166;
        public const ushort REQ_GET_FILE_ATTR = 60167;
        public const ushort REQ_SET_FILE_ATTR = 60168;
        public const ushort REQ_GET_DISK_SPC = 60169;

        public const int REQ_FIXED_SIZE = 12;

        /// <summary>
        /// A get answers with the file length (long) before the file data, also on an error.
        /// </summary>
        public const int GET_FILE_RSP_SIZE = 8;

        //////////////
        // 要求

        public static int MakeReqParm(byte[] buf, string pathName, string newName, long value,
            bool writeForce, bool isConfig)
        {
            Array.Clear(buf, 0, REQ_FIXED_SIZE);
            PutByte(buf, 0, (byte)(isConfig ? 1 : 0));
            PutByte(buf, 1, (byte)(writeForce ? 1 : 0));
            PutLong(buf, 4, value);

            int it = REQ_FIXED_SIZE;
            it += PutStr(buf, it, pathName);
            if (newName != null)
            {
                it += PutStr(buf, it, newName);
            }
            return it;
        }

        public static void ParseReqParm(byte[] buf, int len, out string pathName, out string newName,
            out long value, out bool writeForce, out bool isConfig)
        {
            isConfig = GetByte(buf, 0, len) != 0;
            writeForce = GetByte(buf, 1, len) != 0;
            value = GetLong(buf, 4, len);

            int it = REQ_FIXED_SIZE;
            it += GetStr(buf, it, len, out pathName);
            newName = null;
            if (it < len)
            {
                GetStr(buf, it, len, out newName);
            }
        }

        public static int MakePutFileReqParm(byte[] buf, string dstFileName, long length, bool writeForce, bool isConfig)
        {
            return MakeReqParm(buf, dstFileName, null, length, writeForce, isConfig);
        }

        public static int MakeGetFileReqParm(byte[] buf, string srcFileName, bool isConfig)
        {
            return MakeReqParm(buf, srcFileName, null, 0, false, isConfig);
        }

        public static int MakeGetFileListReqParm(byte[] buf, string dirName, bool isConfig)
        {
            return MakeReqParm(buf, dirName, null, 0, false, isConfig);
        }

        public static int MakeDeleteFileReqParm(byte[] buf, string pathName, bool isConfig)
        {
            return MakeReqParm(buf, pathName, null, 0, false, isConfig);
        }

        public static int MakeMkDirReqParm(byte[] buf, string dirName, bool isConfig)
        {
            return MakeReqParm(buf, dirName, null, 0, false, isConfig);
        }

        public static int MakeRenameFileReqParm(byte[] buf, string pathName, string newName, bool isConfig)
        {
            return MakeReqParm(buf, pathName, newName, 0, false, isConfig);
        }

        public static int MakeGetFileAttrReqParm(byte[] buf, string pathName, bool isConfig)
        {
            return MakeReqParm(buf, pathName, null, 0, false, isConfig);
        }

        public static int MakeSetFileAttrReqParm(byte[] buf, string pathName, UnitFileAttributes attributes, bool isConfig)
        {
            return MakeReqParm(buf, pathName, null, (long)attributes, false, isConfig);
        }

        public static int MakeGetDiskSpcReqParm(byte[] buf, string drvName, bool isConfig)
        {
            return MakeReqParm(buf, drvName, null, 0, false, isConfig);
        }

        //////////////
        // 応答

        public static int MakeGetFileRspParm(byte[] buf, long totalLength)
        {
            PutLong(buf, 0, totalLength);
            return GET_FILE_RSP_SIZE;
        }

        public static void ParseGetFileRspParm(byte[] buf, int len, out long totalLength, out int parmLength)
        {
            totalLength = GetLong(buf, 0, len);
            parmLength = GET_FILE_RSP_SIZE;
        }

        /// <summary>
        /// One entry of a file list response: long length, long last write time (file time),
        /// uint attributes, NUL-terminated name, padded to a multiple of 4. A response packet holds
        /// whole entries only.
        /// </summary>
        public static int MakeGetFileListRspEntry(byte[] buf, int offset, UnitFileInfo info)
        {
            PutLong(buf, offset, info.Length);
            PutLong(buf, offset + 8, info.LastWriteTime.ToFileTime());
            PutUInt(buf, offset + 16, (uint)info.Attributes);
            int it = offset + 20;
            it += PutStr(buf, it, info.Name);
            it += PaddingBy4(buf, it);
            return it - offset;
        }

        public static void ParseGetFileListRspParm(byte[] buf, int len, List<UnitFileInfo> fileList)
        {
            int it = 0;
            while (it < len)
            {
                long length = GetLong(buf, it, len);
                DateTime lastWriteTime = DateTime.FromFileTime(GetLong(buf, it + 8, len));
                UnitFileAttributes attributes = (UnitFileAttributes)GetUInt(buf, it + 16, len);
                string name;
                int nameLen = GetStr(buf, it + 20, len, out name);

                fileList.Add(new UnitFileInfo(name, length, lastWriteTime, attributes));
                it = RoundUpBy4(it + 20 + nameLen);
            }
        }

        public static void ParseGetFileAttrRspParm(byte[] buf, int len, out UnitFileAttributes attributes, out long length)
        {
            attributes = (UnitFileAttributes)GetUInt(buf, 0, len);
            length = GetLong(buf, 4, len);
        }

        public static void ParseGetDiskSpcRspParm(byte[] buf, int len, out long totalSize, out long freeSize)
        {
            totalSize = GetLong(buf, 0, len);
            freeSize = GetLong(buf, 8, len);
        }
    }
}
