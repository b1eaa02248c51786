/*
 * Converts between the raw fields of the unit access structures and .NET values. It turns
 * BCD-coded error timestamps into DateTime values and nanosecond counts, and epoch-second tool and
 * unit times into DateTime or decimal seconds and back. It also Base64-encodes strings into
 * fixed-size byte buffers, packs integers into BCD, and decodes zero-padded byte buffers into
 * strings. All members are static, and the epoch field is the only shared state. FromBCD is the
 * digit decoder behind both error-time methods.
 */
using System;
using System.Text;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility
{
    class DataConverter
    {
        // 1970/1/1 00:00:00.000 UTC
        private static DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        internal static DateTime FromErrorTime(MESIFUnitAccess.ErrorTimeInfo e)
        {
            DateTime dt = new DateTime();
            // A zero month or day means no time was recorded, so the default DateTime (year 1) is
            // returned instead of letting the constructor throw.
            if (e.month != 0 && e.day != 0)
            {
                // The low byte comes first because FromBCD treats earlier bytes as lower digits:
                // yearLow 0x24 and yearHigh 0x20 give 4 + 20 + 0 + 2000 = 2024.
                int year = FromBCD(e.yearLow, e.yearHigh);
                int mon = FromBCD(e.month);
                int day = FromBCD(e.day);
                int hour = FromBCD(e.hour);
                int min = FromBCD(e.minute);
                int sec = FromBCD(e.second);
                int msec = FromBCD(e.milliLow, e.milliHigh);

                dt = new DateTime(year, mon, day, hour, min, sec, msec, DateTimeKind.Local);
            }
            return dt;
        }

        internal static int FromNanoSec(MESIFUnitAccess.ErrorTimeInfo e)
        {
            int milli = FromBCD(e.milliLow, e.milliHigh);
            int micro = FromBCD(e.microLow, e.microHigh);
            int nano = FromBCD(e.nanoLow, e.nanoHigh);

            // Packs the three BCD fields into one count, e.g. milli 123, micro 456, nano 789 gives
            // 123456789.
            return milli * 1000000 + micro * 1000 + nano;
        }

        /// <summary>
        /// Each byte holds two decimal digits, low nibble first, and the bytes run from least to
        /// most significant; pos grows tenfold per nibble.
        /// </summary>
        private static int FromBCD(params byte[] bcds)
        {
            int dec = 0;
            int pos = 1;
            foreach (byte d in bcds)
            {
                for (int j = 0; j < 8; j += 4)
                {
                    dec += pos * ((d >> j) & 0x0F);
                    pos *= 10;
                }
                // After four bytes pos is 100000000, so at most eight digits are read and any
                // later bytes are ignored.
                if (pos > 10000000)
                {
                    break;
                }
            }

            return dec;
        }

        internal static DateTime FromUnixTime(UInt32 sec, int msec)
        {
            // The epoch is UTC, so the result carries DateTimeKind.Utc.
            DateTime dateTime = UnixEpoch.AddSeconds(sec);
            dateTime = dateTime.AddMilliseconds(msec);
            return dateTime;
        }
        internal static decimal FromUnitTime(MESIFUnitAccess.UnitTimeInfo unixTime)
        {
            decimal value = 0;
            if (unixTime.datetime != 0)
            {
                // For example, datetime 100 and nanosec 500000000 give 100.5; a zero datetime
                // gives 0 whatever nanosec holds.
                value = (decimal)unixTime.datetime + (decimal)unixTime.nanosec / 1000000000;
            }
            return value;
        }
        internal static DateTime FromToolTime(MESIFUnitAccess.ToolTimeInfo unixTime)
        {
            DateTime dateTime = new DateTime();
            // A zero datetime means unset and yields the default DateTime.
            if (unixTime.datetime != 0)
            {
                dateTime = FromUnixTime(unixTime.datetime, unixTime.millisec);
            }
            return dateTime;
        }

        internal static void ToUnixTime(DateTime dateTime, out UInt32 sec, out int msec)
        {
            // Subtract works on ticks and does not convert Kind: the tool and the unit count local
            // wall-clock time from the epoch, and FromUnixTime reads it back the same way.
            TimeSpan span = dateTime.Subtract(UnixEpoch);
            // Seconds are truncated, and msec is only the millisecond component (0 to 999), not
            // the total.
            sec = (UInt32)span.TotalSeconds;
            msec = span.Milliseconds;
        }

        internal static UInt16 Base64Sjis(string src, out byte[] dst, int dstLen)
        {
            // The Shift_JIS bytes are Base64-encoded, and the resulting ASCII text is copied into
            // a zero-filled buffer of dstLen; CopyTo throws if the text is longer than dstLen.
            byte[] dstBuf1 = Encoding.GetEncoding("Shift_JIS").GetBytes(src);
            string tmpString = System.Convert.ToBase64String(dstBuf1);

            byte[] dstBuf2 = Encoding.GetEncoding("Shift_JIS").GetBytes(tmpString);

            dst = new byte[dstLen];
            dstBuf2.CopyTo(dst, 0);

            // Always reports success.
            return 0;
        }

        internal static UInt16 Base64Utf16(string src, out byte[] dst, int dstLen)
        {
            // Same scheme as Base64Sjis, but the source is encoded as UTF-16 little-endian.
            byte[] dstBuf1 = Encoding.Unicode.GetBytes(src);
            string tmpString = System.Convert.ToBase64String(dstBuf1);

            byte[] dstBuf2 = Encoding.ASCII.GetBytes(tmpString);

            dst = new byte[dstLen];
            dstBuf2.CopyTo(dst, 0);
            return 0;
        }

        internal static UInt16 DecimalToBCD16(UInt16 dec, out UInt16 bcd16)
        {
            UInt16 result = 0;
            UInt16 bcd = 0;

            bcd16 = 0;
            // Values above 9999 do not fit in four nibbles, so the method returns 1 and leaves
            // bcd16 at 0.
            if(dec > 9999)
            {
                return 1;
            }
            for(int i = 0; i < 4; i++)
            {
                bcd = (UInt16)(dec % 10);

                // Each decimal digit goes into its own nibble, e.g. 1234 becomes 0x1234.
                result = (UInt16)(result + (bcd << (i * 4)));

                dec = (UInt16)(dec / 10);
            }

            bcd16 = result;
            return 0;
        }

        internal static UInt16 DecimalToBCD32(UInt32 dec, out UInt32 bcd32)
        {
            UInt32 result = 0;
            UInt32 bcd = 0;

            bcd32 = 0;
            // Eight nibbles hold at most eight decimal digits.
            if(dec > 99999999)
            {
                return 1;
            }
            for(int i = 0; i < 8; i++)
            {
                bcd = dec % 10;

                result = result + (bcd << (i * 4));

                dec = dec / 10;
            }

            bcd32 = result;
            return 0;
        }

        internal static string GetUnicode(byte[] bytes)
        {
            // Trailing NUL characters are trimmed, which removes the zero padding of fixed-size
            // buffers.
            return Encoding.Unicode.GetString(bytes).TrimEnd('\0');
        }

        internal static string GetUnicode(byte[] bytes,int offset, int length)
        {
            return Encoding.Unicode.GetString(bytes, offset, length).TrimEnd('\0');
        }

        internal static string GetASCII(byte[] bytes)
        {
            return Encoding.ASCII.GetString(bytes).TrimEnd('\0');
        }

        internal static string GetASCII(byte[] bytes, int offset, int length)
        {
            return Encoding.ASCII.GetString(bytes, offset, length).TrimEnd('\0');
        }

        /// <summary>
        /// ディレクトリパスの末尾に[\\]が付いているかチェックし、付けていない場合は付ける。
        /// </summary>
        /// <param name="dirPath">ディレクトリパス</param>
        /// <returns>ディレクトリパス</returns>
        internal static string CheckDirPath(string dirPath)
        {
            // Null or empty gives an empty string, not a lone separator.
            if (dirPath == null || string.Empty == dirPath)
            {
                return string.Empty;
            }
            // Compares the last character with the platform separator and appends one only if it
            // is missing.
            String tmp = dirPath.Substring(dirPath.Length - 1);
            String separator = System.IO.Path.DirectorySeparatorChar.ToString();
            return (tmp.Equals(separator)) ? (dirPath) : (dirPath + separator);

        }
    }
}
