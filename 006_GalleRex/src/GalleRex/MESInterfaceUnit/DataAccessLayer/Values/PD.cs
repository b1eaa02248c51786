using System;
using System.IO;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
    public static partial class PD  //  Path Define
    {
        public static partial class Tool
        {
            /// <summary>
            /// Name of the unit model the tool targets; UNIT_NAME_SIZE gives the fixed byte width
            /// reserved for it in the binary layout.
            /// </summary>
            public const string UNIT_NAME = "RD81MES96";
            public const Byte UNIT_NAME_SIZE = 22;
            /// <summary>
            /// From this function version on, NEW_MAGIC_CODE is used in place of MAGIC_CODE.
            /// </summary>
            public const Byte FUNCVER_FOR_NEW_MAGIC_CODE = 2;
            /// <summary>
            /// Reflected form of the standard CRC-32 polynomial, as used with a right-shifting,
            /// table-driven CRC.
            /// </summary>
            public const UInt32 CRC32_POLY = ((UInt32)0xedb88320);

            /// <summary>
            /// CRC32 計算の定数（1バイトのシフト幅、シフト後に残す下位24ビット、テーブル数、最下位ビット）
            /// </summary>
            public const Int32 SHIFT_8_BIT = 8;
            public const UInt32 CRC32_USE_XOR_MASK = 0x00FFFFFF;
            public const UInt32 CRC32_TABLE_COUNT = 256;
            public const UInt32 CRC32_CALC_BIT = 1;

            /// <summary>
            /// Header written with the older protocol version; only the first byte differs from
            /// NEW_MAGIC_CODE.
            /// </summary>
            public static readonly Byte[] MAGIC_CODE = {
                0x00,       //  Protocol version
                0x12,       //  Key1
                0xDC,       //  Key2
                0xAB        //  Key3
            };

            /// <summary>
            /// Same keys as MAGIC_CODE with the protocol version byte raised to 1.
            /// </summary>
            public static readonly Byte[] NEW_MAGIC_CODE = {
                0x01,       //  Protocol version
                0x12,       //  Key1
                0xDC,       //  Key2
                0xAB        //  Key3
            };

            /// <summary>
            /// Starts as null, so any code that reads it must first build the table from
            /// CRC32_POLY.
            /// </summary>
            public static UInt32[] CRC32_TABLE = null;

            /// <summary>
            /// Fixed ten-byte gzip header: magic bytes, deflate method, no flags and a zero
            /// modification time.
            /// </summary>
            public static readonly Byte[] GZIP_HEADER = {
                0x1F, 0x8B, 0x08, 0x00, 0x00, 0x00, 0x00, 0x00, 0x04, 0x00
            };

            /// <summary>
            /// Derived from the array so the size stays right if the header bytes are edited.
            /// </summary>
            public static readonly Byte GZIP_HEADER_SIZE = (Byte)GZIP_HEADER.Length;
        }
    }

}
