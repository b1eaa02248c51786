/*
 * Converts project settings, held as tool-side codes and text, into the byte values and codes a
 * unit expects. The WriteMemoryStream overloads each append one value to a MemoryStream and return
 * how many bytes they added. WriteConstToMemoryStream, WriteDefaultValueToMemoryStream and
 * WriteConstToMemoryStreamWithSize parse a setting string according to a type code and pass it to
 * the matching overload, returning 0 when nothing is written. WriteConstToBytes and TextToEdevCode
 * produce byte arrays instead and report success with a return code of 0. The nested enum classes
 * name codes taken from Values.PD constants, and ToUnit holds shared static tables and small
 * methods that translate one code set into another.
 */
using System.IO;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;
using System.Text;
using System.Text.RegularExpressions;
using System;
using System.Collections.Generic;
namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// Holds only static members and static nested classes, so nothing here keeps per-instance
    /// state and every member is reached through the class name.
    /// </summary>
    internal class Parser
    {

        #region データをMemoryStreamへの書き込みを行う
        /// <summary>
        /// データをMemoryStreamへのbyte値を書き込む
        /// </summary>
        /// <param name="memStream"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static uint WriteMemoryStream(ref MemoryStream memStream, byte data)
        {
            // MemoryStream.Write takes an array, offset and count, so the single byte is wrapped
            // in a one-element array.
            byte[] writeData = new byte[1];
            writeData[0] = data;
            memStream.Write(writeData, 0, 1);
            return 1;
        }

        /// <summary>
        /// データをMemoryStreamへのsbyte値を書き込む
        /// </summary>
        /// <param name="memStream"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static uint WriteMemoryStream(ref MemoryStream memStream, sbyte data)
        {
            byte[] writeData = new byte[1];
            // The cast keeps the two's-complement bit pattern, so -1 is written as 0xFF and 127 as
            // 0x7F.
            writeData[0] = (byte)data;
            memStream.Write(writeData, 0, 1);
            return 1;
        }

        /// <summary>
        /// データをMemoryStreamへのUshort値を書き込む
        /// </summary>
        /// <param name="memStream"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static uint WriteMemoryStream(ref MemoryStream memStream, ushort data)
        {
            // BitConverter emits bytes in the running machine's byte order, which is little-endian
            // on common .NET platforms, so 0x1234 is written as 34 12; the same holds for every
            // numeric overload below.
            memStream.Write(BitConverter.GetBytes(data), 0, 2);
            return 2;
        }

        /// <summary>
        /// データをMemoryStreamへのshort値を書き込む
        /// </summary>
        /// <param name="memStream"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static uint WriteMemoryStream(ref MemoryStream memStream, short data)
        {
            // A negative short keeps its two's-complement form, so -2 is written as FE FF on a
            // little-endian machine.
            memStream.Write(BitConverter.GetBytes(data), 0, 2);
            return 2;
        }

        /// <summary>
        /// データをMemoryStreamへのUint値を書き込む
        /// </summary>
        /// <param name="memStream"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static uint WriteMemoryStream(ref MemoryStream memStream, uint data)
        {
            // The width is fixed at four bytes even for small values: 5 becomes 05 00 00 00 on a
            // little-endian machine.
            memStream.Write(BitConverter.GetBytes(data), 0, 4);
            return 4;
        }

        /// <summary>
        /// データをMemoryStreamへのInt値を書き込む
        /// </summary>
        /// <param name="memStream"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static uint WriteMemoryStream(ref MemoryStream memStream, int data)
        {
            // Same four-byte layout as the uint overload; a negative int such as -1 is written as
            // FF FF FF FF.
            memStream.Write(BitConverter.GetBytes(data), 0, 4);
            return 4;
        }

        /// <summary>
        /// データをMemoryStreamへのFloat値を書き込む
        /// </summary>
        /// <param name="memStream"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static uint WriteMemoryStream(ref MemoryStream memStream, float data)
        {
            // Writes the IEEE 754 single-precision bit pattern, so 1.0f becomes 00 00 80 3F on a
            // little-endian machine.
            memStream.Write(BitConverter.GetBytes(data), 0, 4);
            return 4;
        }

        /// <summary>
        /// データをMemoryStreamへのDouble値を書き込む
        /// </summary>
        /// <param name="memStream"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static uint WriteMemoryStream(ref MemoryStream memStream, double data)
        {
            // Writes the IEEE 754 double-precision bit pattern, so 1.0 becomes 00 00 00 00 00 00
            // F0 3F on a little-endian machine.
            memStream.Write(BitConverter.GetBytes(data), 0, 8);
            return 8;
        }

        /// <summary>
        /// データをMemoryStreamへのbyte配列を書き込む
        /// </summary>
        /// <param name="memStream"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static uint WriteMemoryStream(ref MemoryStream memStream, byte[] data)
        {
            // Copies the whole array as it is, and the count returned is its length, so an empty
            // array adds nothing and returns 0.
            memStream.Write(data, 0, data.Length);
            return (uint)data.Length;
        }

        /// <summary>
        /// データをMemoryStreamへのString値を書き込む
        /// </summary>
        /// <param name="memStream"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static uint WriteMemoryStream(ref MemoryStream memStream, String data)
        {
            // Encoding.Unicode is UTF-16 little-endian, and GetBytes adds no byte-order mark, so
            // "AB" becomes 41 00 42 00 and the method returns 4. No length prefix or terminator is
            // added.
            byte[] writeData = Encoding.Unicode.GetBytes(data);
            memStream.Write(writeData, 0, writeData.Length);
            return (uint)writeData.Length;
        }

        /// <summary>
        /// データをMemoryStreamへのString配列を書き込む
        /// </summary>
        /// <param name="memStream"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static uint WriteMemoryStream(ref MemoryStream memStream, String data, uint size)
        {
            // Produces a field of exactly size bytes: the UTF-16 text is cut at size bytes when it
            // is longer and padded with zero bytes when it is shorter.
            int datasize = Encoding.Unicode.GetByteCount(data);
            // Example: "AB" needs 4 bytes, so with size 8 the field is 41 00 42 00 00 00 00 00.
            // "ABCDE" needs 10 bytes, so with size 8 only its first four characters are copied.
            if (datasize > size)
            {
                datasize = (int)size;
            }
            // The new array starts zero-filled, and those zeros become the padding after the
            // copied text.
            byte[] writeData = new byte[size];
            Buffer.BlockCopy(Encoding.Unicode.GetBytes(data), 0, writeData, 0, datasize);
            memStream.Write(writeData, 0, (int)size);
            // Returns size, because writeData is allocated with exactly that length whatever the
            // text is.
            return (uint)writeData.Length;
        }

        /// <summary>
        /// 設定定数の値を文字列から数値に変換し、MemoryStreamへのString値を書き込む
        /// </summary>
        /// <param name="memStream"></param>
        /// <param name="constData"></param>
        /// <param name="unitDataType"></param>
        /// <returns></returns>
        internal static uint WriteConstToMemoryStream(ref MemoryStream memStream, string constData, byte unitDataType)
        {
            // Parses constData according to unitDataType and appends it in that type's width. The
            // return value is the number of bytes added; it stays 0, with the stream untouched,
            // when parsing fails, when a conversion reports an error, or when the type code writes
            // nothing.
            bool result = false;
            uint ret1 = 0;

            // Codes 1 and 3 both parse a ushort and write 2 bytes. Code 2 writes a short, 4 an
            // int, 5 a uint, 6 a float and 7 a double. A code with no case skips the switch and
            // returns 0.
            switch (unitDataType)
            {
                case 1:
                    {
                        ushort value;
                        // TryParse rejects text outside the target range, so "70000" fails for
                        // ushort and nothing is written.
                        result = ushort.TryParse(constData, out value);
                        if (result == true)
                        {
                            ret1 = WriteMemoryStream(ref memStream, value);
                        }
                        break;
                    }
                case 2:
                    {
                        short value;
                        result = short.TryParse(constData, out value);
                        if (result == true)
                        {
                            ret1 = WriteMemoryStream(ref memStream, value);
                        }
                        break;
                    }
                case 3:
                    {
                        ushort value;
                        result = ushort.TryParse(constData, out value);
                        if (result == true)
                        {
                            ret1 = WriteMemoryStream(ref memStream, value);
                        }
                        break;
                    }
                case 4:
                    {
                        int value;
                        result = int.TryParse(constData, out value);
                        if (result == true)
                        {
                            ret1 = WriteMemoryStream(ref memStream, value);
                        }
                        break;
                    }
                case 5:
                    {
                        uint value;
                        result = uint.TryParse(constData, out value);
                        if (result == true)
                        {
                            ret1 = WriteMemoryStream(ref memStream, value);
                        }
                        break;
                    }
                case 6:
                    {
                        float value;
                        // float and double parsing use the current culture, so which decimal
                        // separator is accepted depends on the machine's regional settings.
                        result = float.TryParse(constData, out value);
                        if (result == true)
                        {
                            ret1 = WriteMemoryStream(ref memStream, value);
                        }
                        break;
                    }
                case 7:
                    {
                        double value;
                        result = double.TryParse(constData, out value);
                        if (result == true)
                        {
                            ret1 = WriteMemoryStream(ref memStream, value);
                        }
                        break;
                    }
                case 8:
                    {
                        ushort value;
                        // The parsed value goes to DataConverter.DecimalToBCD16, and the converted
                        // ushort is written only when that call returns 0. Any other return code
                        // leaves ret1 at 0.
                        result = ushort.TryParse(constData, out value);
                        if(result == true)
                        {
                            ushort convertData;
                            ushort retCode = DataConverter.DecimalToBCD16(value, out convertData);
                            if (retCode == 0)
                            {
                                ret1 = WriteMemoryStream(ref memStream, convertData);
                            }
                        }
                        break;
                    }
                case 9:
                    {
                        uint value;
                        // Follows the 16-bit case but calls DecimalToBCD32, so a successful
                        // conversion writes 4 bytes.
                        result = uint.TryParse(constData, out value);
                        if (result == true)
                        {
                            uint convertData;
                            ushort retCode = DataConverter.DecimalToBCD32(value, out convertData);
                            if (retCode == 0)
                            {
                                ret1 = WriteMemoryStream(ref memStream, convertData);
                            }
                        }
                        break;
                    }
                // Both codes write the raw text as UTF-16 with no fixed width, so the count
                // returned is twice the number of UTF-16 code units.
                case 10:
                case 11:
                    ret1 = WriteMemoryStream(ref memStream, constData);
                    break;
                // Code 12 is accepted but appends nothing, so the caller gets 0, the same result
                // as a failed parse.
                case 12:
                    break;
            }

            return ret1;
        }

        /// <summary>
        /// デフォルト値を文字列から数値に変換し、MemoryStreamへのString値を書き込む
        /// </summary>
        /// <param name="memStream"></param>
        /// <param name="constData"></param>
        /// <param name="unitDataType"></param>
        /// <returns></returns>
        internal static uint WriteDefaultValueToMemoryStream(ref MemoryStream memStream, string constData, byte defaultType)
        {
            // Parses constData according to defaultType and appends it. Code 1 writes a 4-byte
            // int, 2 a 4-byte uint and 3 an 8-byte double; the return value is the byte count, or
            // 0.
            bool result = false;
            uint ret1 = 0;

            switch (defaultType)
            {
                case 1:
                    {
                        Int32 value;
                        // Int32.TryParse rejects fractional or out-of-range text such as "2.5" or
                        // "3000000000", which leaves the stream unchanged and returns 0.
                        result = Int32.TryParse(constData, out value);
                        if (result == true)
                        {
                            ret1 = WriteMemoryStream(ref memStream, value);
                        }

                        break;
                    }
                case 2:
                    {
                        uint value;
                        result = uint.TryParse(constData, out value);
                        if (result == true)
                        {
                            ret1 = WriteMemoryStream(ref memStream, value);
                        }

                        break;
                    }
                case 3:
                    {
                        double value;
                        result = double.TryParse(constData, out value);
                        if (result == true)
                        {
                            ret1 = WriteMemoryStream(ref memStream, value);
                        }
                        break;
                    }
                // Codes 4 to 8 write nothing and return 0. WriteConstToMemoryStreamWithSize sends
                // codes 4 and 7 to the fixed-width string writer instead of here.
                case 4://SYSTEMTIME
                    break;
                case 5://CURRENT_TIMESTAMP
                    break;
                case 6://SYSDATETIMEOFFSET
                    break;
                case 7://NOW
                    break;
                case 8://NOW(3)
                    break;
            }

            return ret1;
        }

        /// <summary>
        /// 初期時刻を固定値で作成し、MemoryStreamへのString値を書き込む
        /// </summary>
        /// <param name="memStream"></param>
        /// <param name="constData"></param>
        /// <param name="unitDataType"></param>
        /// <returns></returns>
        internal static uint WriteInitialDateToMemoryStream(ref MemoryStream memStream)
        {
            // Builds a constant timestamp rather than reading the clock, so every call appends the
            // same bytes.
            UnitTimeStamp timeStamp = new UnitTimeStamp();
            timeStamp.year = 2000;
            timeStamp.month = 1;
            timeStamp.day = 1;
            timeStamp.hour = 0;
            timeStamp.minute = 0;
            timeStamp.second = 0;
            // The summer-time flag, nanoseconds and UTC offset are all zero, so the value carries
            // no daylight or zone adjustment.
            timeStamp.summerTime = 0;
            timeStamp.nanoSecond = 0;
            timeStamp.utcOffset = 0;


            byte[] writeData;
            // Marshaller.StructToBytes turns the struct into a byte array, and the count written
            // and returned is that array's length.
            Marshaller.StructToBytes(typeof(UnitTimeStamp), timeStamp, out writeData);
            memStream.Write(writeData, 0, writeData.Length);
            return (uint)writeData.Length;
        }

        /// <summary>
        /// デフォルト値(String型専用)を文字列から数値に変換し、MemoryStreamへのString値を書き込む
        /// </summary>
        /// <param name="memStream"></param>
        /// <param name="constData"></param>
        /// <param name="unitDataType"></param>
        /// <returns></returns>
        internal static uint WriteConstToMemoryStreamWithSize(ref MemoryStream memStream, string constData, byte defaultType, uint size)
        {
            // Picks a fixed-width text write or a numeric write according to defaultType; size
            // only matters on the text path.
            uint ret1 = 0;

            switch (defaultType)
            {
                // Codes 4 and 7 are stored as text padded or cut to exactly size bytes;
                // WriteDefaultValueToMemoryStream would write nothing for them.
                case 4://SYSTEMTIME
                case 7://NOW
                    {
                        ret1 = WriteMemoryStream(ref memStream, constData, size);
                        break;
                    }
                default:
                    {
                        // Every other code goes to the numeric writer, which does not take size,
                        // so code 1 still writes 4 bytes whatever size is.
                        ret1 = WriteDefaultValueToMemoryStream(ref memStream, constData, defaultType);
                        break;
                    }
            }

            return ret1;
        }

        #endregion
        #region データをByteオブジェクトへの書き込みを行う
        /// <summary>
        /// 設定定数の値を文字列から数値に変換し、Byteオブジェクトへ書き込む
        /// </summary>
        /// <param name="memStream"></param>
        /// <param name="constData"></param>
        /// <param name="unitDataType"></param>
        /// <returns></returns>
        internal static ushort WriteConstToBytes(string constData, ushort toolDataType, out byte[] bytes, out uint writeSize)
        {
            // Returns 0 on success with bytes and writeSize filled. Returns 1 when a numeric
            // constant cannot be parsed, leaving bytes null and writeSize 0.
            bytes = null;
            bool result = false;
            writeSize = 0;

            switch (toolDataType)
            {
                // Codes 301 and 303 are stored as UTF-16 text. Every other toolDataType is treated
                // as a number, which is why only the default branch can fail.
                case 301:
                case 303:
                    {
                        byte[] rawBytes = Encoding.Unicode.GetBytes(constData);
                        // The copy gives bytes a new array of the same length: "AB" yields 4 bytes
                        // and a writeSize of 4, and an empty string yields an empty array and a
                        // writeSize of 0.
                        bytes = new byte[rawBytes.Length];
                        rawBytes.CopyTo(bytes, 0);
                        writeSize = (uint)rawBytes.Length;
                        break;
                    }
                default:
                    {
                        double value;
                        // Every numeric type is widened to a double whatever its own width, so an
                        // integer type code still produces 8 bytes; "12" becomes the double 12.0.
                        result = double.TryParse(constData, out value);

                        if (result == true)
                        {
                            bytes = new byte[8];
                            BitConverter.GetBytes(value).CopyTo(bytes, 0);
                            writeSize = 8;
                        }
                        else
                        {
                            // Returning here skips the final return 0, which tells the caller that
                            // parsing failed.
                            return 1;
                        }
                        break;
                    }
            }

            return 0;
        }

        #endregion

        #region データをEデバイスコード等への書き込みを行う
        /// <summary>
        /// 文字列をコード表示に変換し、コードをByteオブジェクトへ書き込む
        /// CodeGen.dllのAPIをコールしています。
        /// </summary>
        /// <param name="memStream"></param>
        /// <param name="constData"></param>
        /// <param name="unitDataType"></param>
        /// <returns></returns>
        internal static ushort TextToEdevCode(ushort cpuType, string devText, out byte[] edevCode)
        {
            // result starts at 1 so that an unrecognised cpuType reports failure with edevCode
            // left null.
            ushort result = 1;
            edevCode = null;

            switch (cpuType)
            {
                // Each CPU type pairs one generator class with one device-code struct: 1 uses
                // CodeGenW and EDeviceCodeW, 2 and 3 share CodeGen and EDeviceCode, 4 uses
                // CodeGenWFXV and 5 uses CodeGenFX.
                case 1:
                    {
                        EDeviceCodeW codeW = default(EDeviceCodeW);
                        CodeGenW codeGenW = new CodeGenW();
                        // The generator fills the struct through ref. Only a return of 0 lets the
                        // struct be serialized; otherwise its nonzero code is returned and
                        // edevCode stays null.
                        result = codeGenW.ChangeTextToModifyDeviceCode(devText, ref codeW);
                        if (result == 0)
                        {
                            // After a successful conversion the result becomes the serializer's
                            // return code, so a 0 from this method means both steps succeeded. The
                            // other CPU branches follow the same two steps.
                            result = Marshaller.StructToBytes(typeof(EDeviceCodeW), codeW, out edevCode);
                        }
                        break;
                    }
                case 2:
                case 3:
                    {
                        EDeviceCode code = default(EDeviceCode);
                        CodeGen codeGenR = new CodeGen();
                        result = codeGenR.ChangeTextToModifyDeviceCode(devText, ref code);
                        if (result == 0)
                        {
                            result = Marshaller.StructToBytes(typeof(EDeviceCode), code, out edevCode);
                        }
                        break;
                    }
                case 4:
                    {
                        EDeviceCodeWFXV code = default(EDeviceCodeWFXV);
                        CodeGenWFXV codeGenQL = new CodeGenWFXV();
                        result = codeGenQL.ChangeTextToModifyDeviceCode(devText, ref code);
                        if (result == 0)
                        {
                            result = Marshaller.StructToBytes(typeof(EDeviceCodeWFXV), code, out edevCode);
                        }
                        break;
                    }
                case 5:
                    {
                        EDeviceCodeFX code = default(EDeviceCodeFX);
                        CodeGenFX codeGenFX = new CodeGenFX();
                        result = codeGenFX.ChangeTextToModifyDeviceCode(devText, ref code);
                        if (result == 0)
                        {
                            result = Marshaller.StructToBytes(typeof(EDeviceCodeFX), code, out edevCode);
                        }
                        break;
                    }
                default:
                    {
                        //対象外は何もしない。
                        break;
                    }
            }
            return result;
        }
        #endregion

        #region 設定値の区分
        /// <summary>
        /// データの区分（DataClass はツールの設定値、Data_Class はユニットの値）
        /// </summary>
        internal static class Data
        {
            internal enum DataClass : ushort
            {
                /// <summary>
                /// Takes its value from a Values.PD constant; Trigger.TargetType.Component uses the
                /// same constant, so both enum members hold the same number.
                /// </summary>
                DeviceAdapterTag = Values.PD.Tool.Code.DATA_CLASS.DEVICE_TAG,
            }

            internal enum Data_Class : byte
            {
                /// <summary>
                /// The underlying type is byte, so every Values.PD.Unit constant used here must fit
                /// in 0 to 255 for the enum to compile.
                /// </summary>
                DeviceAdapterTag = Values.PD.Unit.Code.DATA_CLASS.DEVICE_TAG,
                Constant = Values.PD.Unit.Code.DATA_CLASS.CONST,
                SystemVariable = Values.PD.Unit.Code.DATA_CLASS.SYSTEM_VAR,
                GlobalVariable = Values.PD.Unit.Code.DATA_CLASS.GLOBAL_VAR,
                OperationResult = Values.PD.Unit.Code.DATA_CLASS.FAILED_ACTION,
                Message = Values.PD.Unit.Code.DATA_CLASS.DATE_STRING,
            }

            internal enum DataType : ushort
            {
                String_UTF8 = Values.PD.Tool.Code.DATA_TYPE.UNICODE,
            }
        }

        /// <summary>
        /// ジョブの設定値
        /// </summary>
        internal static class Job
        {
            internal enum FailedNoticeType : ushort
            {
                FailedProcessing = Values.PD.Tool.Code.JOB_NOTICE.PRE_ROUTINE,
                FailedMain = Values.PD.Tool.Code.JOB_NOTICE.MAIN_ROUTINE,
                PstMain = Values.PD.Tool.Code.JOB_NOTICE.POST_ROUTINE,
                DBBuf = Values.PD.Tool.Code.JOB_NOTICE.DB_BUFFERING,
            }
        }

        /// <summary>
        /// 起動契機の設定値
        /// </summary>
        internal static class Trigger
        {
            internal enum TargetType : ushort
            {
                /// <summary>
                /// Holds the same value as Data.DataClass.DeviceAdapterTag, so casting between the
                /// two enums keeps the number unchanged.
                /// </summary>
                Component = Values.PD.Tool.Code.DATA_CLASS.DEVICE_TAG,
            }
        }

        /// <summary>
        /// アクションの設定値
        /// </summary>
        internal static class Actions
        {
            /// <summary>
            /// ルーチン種別（外部通信を行うメインルーチン）
            /// </summary>
            internal enum Routine : ushort
            {
                ExternalCom = Values.PD.Tool.Code.ROUTINE_TYPE.MAIN,
            }

            internal enum Action : ushort
            {
                DB = Values.PD.Tool.Code.ACTION_TYPE.DB_COM,
                External = Values.PD.Tool.Code.ACTION_TYPE.EXTERNAL_COM,
                Operation = Values.PD.Tool.Code.ACTION_TYPE.OPERATION,
            }
        }

        /// <summary>
        /// DB通信の設定値
        /// </summary>
        internal static class DBCommunications
        {
            internal enum DBCommunicationType : ushort
            {
                StorageProc = Values.PD.Tool.Code.COMMUNICATION_TYPE.PROCEDURE,
            }
        }
        #endregion

        #region MES->ユニット変換
        /// <summary>
        /// Tables and helpers that turn tool-side setting codes into unit-side codes. Every table
        /// is a static, writable Dictionary shared across the process, so a change to its entries
        /// affects all later lookups. An indexer lookup with an unlisted key throws
        /// KeyNotFoundException.
        /// </summary>
        internal static class ToUnit
        {
            #region IPアドレス（文字列）->ビット値変換
            /// <summary>
            /// IP文字列のユニットのBIT値への変換
            /// </summary>
            /// <param name="IPString"></param>
            /// <returns></returns>
            internal static uint IPStringToBit(string ipString)
            {
                // An empty address, or one made only of separators, maps to 0 without parsing.
                if (string.IsNullOrEmpty(ipString) || ipString.Equals("..."))
                {
                    return 0;
                }

                // The count of 4 caps the split, so any text after a fourth separator stays in the
                // last part.
                string[] strIP = ipString.Split(new char[] { '.' }, 4);

                uint binIP = 0;

                try
                {
                    binIP = (uint)byte.Parse(strIP[0]) | ((uint)byte.Parse(strIP[1]) << 8) | ((uint)byte.Parse(strIP[2]) << 16) | ((uint)byte.Parse(strIP[3]) << 24);
                }
                catch (ArgumentNullException)
                {
                    binIP = 0;
                }
                catch (FormatException)
                {
                    // A part that byte.Parse cannot read as a number, such as "a" in "10.a.0.1",
                    // makes the whole result 0 rather than a partial address.
                    binIP = 0;
                }

                return binIP;
            }
            #endregion

            /// <summary>
            /// デバイス名のK(digit)からdigitの値を取得する
            /// </summary>
            /// <param name="devName"></param>
            /// <returns></returns>
            internal static byte GetDeviceDigit(string deviceName)
            {
                // Looks for K, an optional single digit from 0 to 8, then a letter, ignoring case:
                // "K4X100" gives 4 and "k8M0" gives 8. The first match in the string is used, and
                // a name without the pattern returns 0. A new Regex is built on each call.
                Regex regex = new Regex("K(?<digit>[0-8]?)[A-Za-z]", RegexOptions.IgnoreCase);
                Match matchString = regex.Match(deviceName);
                if (matchString.Success)
                {
                    return byte.Parse(matchString.Groups["digit"].Value);
                }

                return 0;
            }

            /// <summary>
            /// 6bitデータを7bitデータへ変換
            /// </summary>
            /// <param name="day"></param>
            /// <returns></returns>
            internal static byte DayOfWeek(ushort day)
            {
                int rawDigit = day;
                // Rotates the low seven bits left by one: bit 6 wraps round to bit 0 and every
                // other bit moves up one place. For a 6-bit input such as 0x21 the result is 0x42;
                // for 0x41 it is 0x03 because bit 6 comes back as bit 0.
                byte convertDigit = (byte)((rawDigit << 1) | (rawDigit >> 6));
                // The mask clears bit 7, which the left shift fills from bit 6, so the result
                // stays within 0 to 127.
                convertDigit &= 0x7f;
                return convertDigit;
            }

            #region Enumでのユニットパラメータ値とは異なる構造体用

            #region データクラス
            /// <summary>
            /// Maps tool data-class codes to unit codes. The mapping is not one to one: 201 and 202
            /// both become 0x05, so the unit value alone cannot tell them apart.
            /// </summary>
            internal static Dictionary<ushort, byte> Data_Class = new Dictionary<ushort, byte>
            {
                { 0, 0x00},
                { 1, 0x01},
                { 2, 0x04},
                { 3, 0x03},
                { 101, 0x02},
                { 201, 0x05},
                { 206, 0x06},
                { 202, 0x05},
                { 4, 0x07},
                { 203, 0x08},
                { 204, 0x09},
                { 207, 0x0A},
            };
            #endregion

            #region データタイプ
            /// <summary>
            /// Maps tool data-type codes to unit codes. 103 and 104 swap order (0x4 and 0x3), and
            /// 401 and 402 both become 0xC. Keys 301 and 303 are the codes that WriteConstToBytes
            /// treats as text.
            /// </summary>
            internal static Dictionary<ushort, byte> Data_Type = new Dictionary<ushort, byte>
            {
                { 0, 0x0  },
                { 101, 0x1  },
                { 102, 0x2  },
                { 103, 0x4  },
                { 104, 0x3  },
                { 105, 0x5  },
                { 106, 0x8  },
                { 107, 0x9  },
                { 201, 0x6  },
                { 202, 0x7  },
                { 301, 0xA  },
                { 303, 0xB  },
                { 401, 0xC  },
                { 402, 0xC  },
            };
            #endregion
            #region 可変長

            /// <summary>
            /// Flags whether a code is variable-length. Keys 10 to 17 and 100 to 111 are listed,
            /// only 101, 105 and 110 are true, and any other code is missing rather than false.
            /// </summary>
            internal static Dictionary<UInt16, Boolean> Is_Variable_Length = new Dictionary<UInt16, Boolean>()
            {
                {10, false},
                {11, false},
                {12, false},
                {13, false}, 
                {14, false}, 
                {15, false}, 
                {16, false},
                {17, false}, 
                {100, false}, 
                {101, true},
                {102, false}, 
                {103, false}, 
                {104, false}, 
                {105, true}, 
                {106, false}, 
                {107, false}, 
                {108, false}, 
                {109, false}, 
                {110, true}, 
                {111, false}
            };
            #endregion

            #endregion
            internal static class Account
            {
                #region ユーザ権限フラグ
                /// <summary>
                /// Maps 0 and 1 to themselves; any other value is missing.
                /// </summary>
                internal static Dictionary<ushort, byte> User_Auth_Flg = new Dictionary<ushort, byte>
                {
                    { 0, 0x00},
                    { 1, 0x01},
                };
                #endregion
            }
            internal static class Network
            {
                #region チャネル有効フラグ
                /// <summary>
                /// The keys are listed 1 before 0 but map to themselves; initializer order has no
                /// effect on lookups.
                /// </summary>
                internal static Dictionary<ushort, byte> Channel_Flag = new Dictionary<ushort, byte>
                {
                    { 1, 0x01  },
                    { 0, 0x00  },
                };
                #endregion

                #region IPv4/IPv6フラグ
                /// <summary>
                /// Maps 0, 1 and 2 to themselves.
                /// </summary>
                internal static Dictionary<ushort, byte> IPv4v6_Flag = new Dictionary<ushort, byte>
                {
                    { 0, 0x00  },
                    { 1, 0x01  },
                    { 2, 0x02  },
                };
                #endregion
            }
            internal static class LEDDisplay
            {
                #region 通常時LED表示モード
                /// <summary>
                /// Shifts tool codes down by one, so 1 becomes 0x00 and 6 becomes 0x05; 0 is not a
                /// key.
                /// </summary>
                internal static Dictionary<ushort, byte> Default_Mode = new Dictionary<ushort, byte>
                {
                    { 1, 0x00  },
                    { 2, 0x01  },
                    { 3, 0x02  },
                    { 4, 0x03  },
                    { 5, 0x04  },
                    { 6, 0x05  },
                };
                #endregion

                #region エラー時のLED表示強制終了
                /// <summary>
                /// This table and Highlight_Err below both map 0 and 1 to themselves.
                /// </summary>
                internal static Dictionary<ushort, byte> Force_Disp_Err = new Dictionary<ushort, byte>
                {
                    { 0, 0x00  },
                    { 1, 0x01  },
                };
                #endregion

                #region エラー時のLED表示強調
                internal static Dictionary<ushort, byte> Highlight_Err = new Dictionary<ushort, byte>
                {
                    { 0, 0x00  },
                    { 1, 0x01  },
                };
                #endregion
            }
            internal static class JobProperty
            {
                #region イベントログ出力フラグ
                /// <summary>
                /// Inverted: tool 0 becomes unit 1 and tool 1 becomes unit 0, unlike the other log
                /// flags in this class, which pass their values through unchanged. Values in this
                /// class are int rather than byte.
                /// </summary>
                internal static Dictionary<ushort, int> Event_Log_Flag = new Dictionary<ushort, int>
                {
                    { 0, 0x01  },
                    { 1, 0x00  },
                };
                #endregion

                #region 詳細ログ出力フラグ
                internal static Dictionary<ushort, int> Detail_Log_Flag = new Dictionary<ushort, int>
                {
                    { 0, 0x00  },
                    { 1, 0x01  },
                };
                #endregion

                #region デバイスコードログ出力フラグ
                internal static Dictionary<ushort, int> Device_Output_Flag = new Dictionary<ushort, int>
                {
                    { 0, 0x00  },
                    { 1, 0x01  },
                };
                #endregion

                #region DB接続ログ出力フラグ
                internal static Dictionary<ushort, int> DB_Output_Flag = new Dictionary<ushort, int>
                {
                    { 0, 0x00  },
                    { 1, 0x01  },
                };
                #endregion

                #region ジョブ有効化フラグ
                internal static Dictionary<ushort, int> Job_Activation_Flag = new Dictionary<ushort, int>
                {
                    { 0, 0x00  },
                    { 1, 0x01  },
                };
                #endregion
            }
            internal static class Servers
            {
                #region サーバーサービスタイプ
                /// <summary>
                /// Swaps the two codes: 1 becomes 0x02 and 2 becomes 0x01.
                /// </summary>
                internal static Dictionary<ushort, byte> Service_Type = new Dictionary<ushort, byte>
                {
                    { 1, 0x02  },
                    { 2, 0x01  },
                };
                #endregion

                #region アクセス種別
                /// <summary>
                /// Maps 1 and 2 to themselves; 0 is not a key.
                /// </summary>
                internal static Dictionary<ushort, byte> Access_Type = new Dictionary<ushort, byte>
                {
                    { 1, 0x01  },
                    { 2, 0x02  },
                };
                #endregion

                #region データベースサーバタイプ
                /// <summary>
                /// Keyed by decimal, so lookups must pass a decimal. Its keys are the numbers that
                /// Server_Time_String and DateTime_Format switch on, except key 0, which has no
                /// case there and yields an empty string.
                /// </summary>
                internal static Dictionary<decimal, ushort> Database_Type = new Dictionary<decimal, ushort>
                {
                    { 00000, 000  },
                    { 11100, 100  },
                    { 11200, 101  },
                    { 20802, 200  },
                    { 21200, 201  },
                    { 21400, 202  },
                    { 31000, 300  },
                    { 31200, 301  },
                    { 40000, 400  },
                    { 50000, 500  },
                    { 21600, 203  },
                    { 31600, 302  },
                    { 21700, 204  },
                    { 11800, 102  },
                };
                #endregion

                #region 通知先ユニット種別
                /// <summary>
                /// Tool codes 2 and 3 both become unit 2.
                /// </summary>
                internal static Dictionary<ushort, byte> Notice_Type = new Dictionary<ushort, byte>
                {
                    { 1,1  },
                    { 2,2  },
                    { 3,2  },
                };
                #endregion
            }
            internal static class Jobs
            {
                #region トリガトリガバッファ処理
                /// <summary>
                /// Maps 0 and 1 to themselves.
                /// </summary>
                internal static Dictionary<ushort, byte> Trigger_Buffering = new Dictionary<ushort, byte>
                {
                    { 0x00, 0x00 },
                    { 0x01, 0x01 },
                };
                #endregion

                #region DB接続トリガ閾値到達時処理
                /// <summary>
                /// Tool 0 becomes 0xFF, and 1 and 2 shift down to 0x00 and 0x01.
                /// </summary>
                internal static Dictionary<ushort, byte> DB_Buffering = new Dictionary<ushort, byte>
                {
                    { 0x00, 0xFF },
                    { 0x01, 0x00 },
                    { 0x02, 0x01 },
                };
                #endregion

                #region DB接続動作時バッファ処理
                /// <summary>
                /// 1 becomes 0x03 and 2 becomes 0x02, so the unit order is the reverse of the tool
                /// order; no key yields 0x01.
                /// </summary>
                internal static Dictionary<ushort, byte> DB_Buffering_Behavior = new Dictionary<ushort, byte>
                {
                    { 0x00, 0x00 },
                    { 0x01, 0x03 },
                    { 0x02, 0x02 },
                };
                #endregion

                #region トリガアクセス種別
                /// <summary>
                /// Tool codes 0 and 1 both become 0 and only 2 becomes 1; Monitoring_Target below
                /// uses the same mapping.
                /// </summary>
                internal static Dictionary<ushort, int> Trigger_Access_Type = new Dictionary<ushort, int>
                {
                    { 0x00, 0x00 },
                    { 0x01, 0x00 },
                    { 0x02, 0x01 },
                };
                #endregion

                #region モニタ対象元
                internal static Dictionary<ushort, int> Monitoring_Target = new Dictionary<ushort, int>
                {
                    { 0x00, 0x00 },
                    { 0x01, 0x00 },
                    { 0x02, 0x01 },
                };
                #endregion

                #region シーケンススキャン
                /// <summary>
                /// Only tool code 3 gives 1; codes 0, 1 and 2 all give 0.
                /// </summary>
                internal static Dictionary<ushort, int> Sequence_Scan = new Dictionary<ushort, int>
                {
                    { 0x00, 0x00 },
                    { 0x01, 0x00 },
                    { 0x02, 0x00 },
                    { 0x03, 0x01 },
                };
                #endregion

                #region トリガ監視間隔単位

                /// <summary>
                /// Yields the uint factors 0, 1, 10 and 100 rather than codes, unlike the
                /// neighbouring tables.
                /// </summary>
                internal static Dictionary<ushort, uint> Trigger_Interval_Unit = new Dictionary<ushort, uint>
                {
                    { 0x00, 0 },
                    { 0x01, 1 },
                    { 0x02, 10 },
                    { 0x03, 100 },
                };
                #endregion

                #region 送信失敗時動作
                /// <summary>
                /// Maps 0 to 3 to themselves.
                /// </summary>
                internal static Dictionary<ushort, byte> Failed_Behavior = new Dictionary<ushort, byte>
                {
                    { 0x00, 0x00 },
                    { 0x01, 0x01 },
                    { 0x02, 0x02 },
                    { 0x03, 0x03 },
                };
                #endregion
            }
            internal static class TriggerConditions
            {
                #region 時変換用Method
                internal static sbyte Hour(short hour)
                {
                    // Narrowing cast to sbyte. Values from -128 to 127, including -1, keep their
                    // value; in the default unchecked context larger values wrap, so 200 becomes
                    // -56.
                    sbyte digit = (sbyte)hour;

                    if (-1 == hour)
                    {
                        digit = -1;
                    }

                    return digit;
                }
                #endregion

                #region 分変換用Method
                internal static sbyte Minute(short minute)
                {
                    // Same rule as Hour: -1 stays -1 and any other value in sbyte range passes
                    // through.
                    sbyte digit = (sbyte)minute;
                    if (-1 == minute)
                    {
                        digit = -1;
                    }

                    return digit;
                }
                #endregion

                #region 秒変換用Method
                internal static sbyte Second(short second)
                {
                    // No -1 branch here, but the cast alone already turns -1 into -1.
                    sbyte digit = (sbyte)second;
                    return digit;
                }
                #endregion

                #region 月変換用Method
                internal static sbyte Month(short month)
                {
                    // Same rule as Hour and Minute.
                    sbyte digit = (sbyte)month;
                    if (-1 == month)
                    {
                        digit = -1;
                    }

                    return digit;
                }
                #endregion

                #region 日変換用Method
                internal static sbyte Date(short date)
                {
                    // Besides -1, the value 99 is rewritten to 0; other values pass through the
                    // narrowing cast.
                    sbyte digit = (sbyte)date;
                    if (-1 == date)
                    {
                        digit = -1;
                    }
                    else if (99 == date)
                    {
                        digit = 0;
                    }

                    return digit;
                }
                #endregion

                #region トリガ条件タイプ
                /// <summary>
                /// Codes 5 and 6 become 0x01, the same unit value as code 1.
                /// </summary>
                internal static Dictionary<ushort, byte> Trigger_Condition_Type = new Dictionary<ushort, byte>
                {
                    { 0, 0x00 },
                    { 1, 0x01 },
                    { 2, 0x02 },
                    { 3, 0x03 },
                    { 4, 0x04 },
                    { 5, 0x01 },
                    { 6, 0x01 },
                };
                #endregion

                #region SLMP登録センタサーバ状態指定
                /// <summary>
                /// Tool codes start at 1 here, so 1 becomes 0 and 2 becomes 1; Cycle_Type below
                /// does the same.
                /// </summary>
                internal static Dictionary<ushort, int> Unit_State = new Dictionary<ushort, int>
                {
                    { 0x01, 0x00 },
                    { 0x02, 0x01 },
                };
                #endregion

                #region SLMP登録周期指定
                internal static Dictionary<ushort, int> Cycle_Type = new Dictionary<ushort, int>
                {
                    { 0x01, 0x00 },
                    { 0x02, 0x01 },
                };
                #endregion

                #region SLMP登録ジョブ設定
                /// <summary>
                /// Maps 0 and 1 to themselves; Restart_Job below does the same.
                /// </summary>
                internal static Dictionary<ushort, int> Start_Job = new Dictionary<ushort, int>
                {
                    { 0x00, 0x00 },
                    { 0x01, 0x01 },
                };
                #endregion

                #region SLMP登録ジョブ設定再開指定
                internal static Dictionary<ushort, int> Restart_Job = new Dictionary<ushort, int>
                {
                    { 0x00, 0x00 },
                    { 0x01, 0x01 },
                };
                #endregion

                #region SLMP登録ユニット状態
                /// <summary>
                /// Maps 0 to 3 to themselves.
                /// </summary>
                internal static Dictionary<ushort, int> Change_State = new Dictionary<ushort, int>
                {
                    { 0x00, 0x00 },
                    { 0x01, 0x01 },
                    { 0x02, 0x02 },
                    { 0x03, 0x03 },
                };
                #endregion

                #region 条件式種別
                /// <summary>
                /// Codes 0 to 2 pass through, while 3 to 6 are reversed: 3 becomes 6, 4 becomes 5,
                /// 5 becomes 4 and 6 becomes 3.
                /// </summary>
                internal static Dictionary<ushort, byte> Condition_Type = new Dictionary<ushort, byte>
                {
                    { 0x00, 0x00 },
                    { 0x01, 0x01 },
                    { 0x02, 0x02 },
                    { 0x03, 0x06 },
                    { 0x04, 0x05 },
                    { 0x05, 0x04 },
                    { 0x06, 0x03 },
                };
                #endregion

                #region 週情報
                /// <summary>
                /// Keys and values are signed. -1 and 0 to 5 map to themselves and 9 becomes 6,
                /// while 6, 7 and 8 are not keys.
                /// </summary>
                internal static Dictionary<short, sbyte> Week = new Dictionary<short, sbyte>
                {
                    {-1, -1},
                    {0, 0},
                    {1, 1},
                    {2, 2},
                    {3, 3},
                    {4, 4},
                    {5, 5},
                    {9, 6},
                };
                #endregion

                #region 周期時間単位
                /// <summary>
                /// Maps 0 to 3 to themselves.
                /// </summary>
                internal static Dictionary<ushort, byte> Interval_Unit = new Dictionary<ushort, byte>
                {
                    { 0x00, 0x00 },
                    { 0x01, 0x01 },
                    { 0x02, 0x02 },
                    { 0x03, 0x03 },
                };
                #endregion

            }
            internal static class DBBuffering
            {
                #region 自動再送実施タイミング
                internal static int Resend_Timing(ushort resendPlanFlag, ushort autoResendTimmingCode)
                {
                    // Combines two tool fields into one unit code. When resendPlanFlag is 0 the
                    // result is 0 whatever the timing code. When it is 1, timing code 1 gives 0x02
                    // and 2 gives 0x01. Any other flag or timing code leaves 0.
                    int digit = 0;

                    if (resendPlanFlag == 0x00)
                    {
                        digit = 0;
                    }
                    else if (0x01 == resendPlanFlag)
                    {
                        if ((0x01 == autoResendTimmingCode))
                        {
                            digit = 0x02;
                        }
                        else if ((0x02 == autoResendTimmingCode))
                        {
                            digit = 0x01;
                        }
                    }

                    return digit;
                }
                #endregion

                #region 再送順序
                /// <summary>
                /// Codes 0 and 1 both give 0; only 2 gives 1.
                /// </summary>
                internal static Dictionary<ushort, int> Send_Order = new Dictionary<ushort, int>
                {
                    { 0x00, 0x00 },
                    { 0x02, 0x01 },
                    { 0x01, 0x00 },
                };
                #endregion

                #region データクラス
                /// <summary>
                /// Codes 2 and 3 share the unit value 0x02.
                /// </summary>
                internal static Dictionary<ushort, byte> Data_Class = new Dictionary<ushort, byte>
                {
                    { 0x00, 0x00 },
                    { 0x01, 0x01 },
                    { 0x02, 0x02 },
                    { 0x03, 0x02 },
                };
                #endregion
            }
            internal static class FailedNotice
            {
                #region 通知データ通知種別
                /// <summary>
                /// Maps 0 to 4 to themselves.
                /// </summary>
                internal static Dictionary<ushort, byte> Notice_Type = new Dictionary<ushort, byte>
                {
                    { 0x00, 0x00 },
                    { 0x01, 0x01 },
                    { 0x02, 0x02 },
                    { 0x03, 0x03 },
                    { 0x04, 0x04 },
                };
                #endregion
            }
            internal static class TriggerJoinTypes
            {
                /// <summary>
                /// 論理演算式と論理演算子の組み合わせを変換する
                /// </summary>
                internal static byte Join_Type(ushort triggerCombinationCode, ushort triggerJoinCode)
                {
                    // Builds one unit join code from two tool codes. Combination 1 gives 0x00, 2
                    // gives 0x01 and 6 gives 0x06; combinations 3 and 4 also need the join code.
                    // For example, combination 4 with join code 2 gives 0x04, and combination 3
                    // with join code 1 gives 0x03. Combination 5, any other value or an unmatched
                    // join code yields 0.
                    byte digit = 0;

                    if (1 == triggerCombinationCode)
                    {
                        digit = 0x00;
                    }
                    else if (2 == triggerCombinationCode)
                    {
                        digit = 0x01;
                    }
                    else if (3 == triggerCombinationCode)
                    {
                        if (1 == triggerJoinCode)
                        {
                            digit = 0x03;
                        }
                        else if (2 == triggerJoinCode)
                        {
                            digit = 0x02;
                        }
                    }
                    else if (4 == triggerCombinationCode)
                    {
                        if (1 == triggerJoinCode)
                        {
                            digit = 0x05;
                        }
                        else if (2 == triggerJoinCode)
                        {
                            digit = 0x04;
                        }
                    }
                    else if (6 == triggerCombinationCode)
                    {
                        digit = 0x06;
                    }

                    return digit;
                }
            }
            internal static class DeviceTags
            {
                #region 書き込み許可

                /// <summary>
                /// Inverted: tool 1 becomes 0x00 and tool 0 becomes 0x01.
                /// </summary>
                internal static Dictionary<ushort, byte> Write_Permission = new Dictionary<ushort, byte>
                {
                    { 1, 0x00 },
                    { 0, 0x01 },
                };
                #endregion

                #region アレンジフラグ
                /// <summary>
                /// Maps 0 and 1 to themselves; Array_Type below maps 0 to 2 the same way.
                /// </summary>
                internal static Dictionary<ushort, byte> Array_Flg = new Dictionary<ushort, byte>
                {
                    { 0, 0x00 },
                    { 1, 0x01 },
                };
                #endregion

                #region アレンジ種別
                internal static Dictionary<ushort, byte> Array_Type = new Dictionary<ushort, byte>
                {
                    { 0, 0x00 },
                    { 1, 0x01 },
                    { 2, 0x02 },
                };
                #endregion
            }
            internal static class Devices
            {
                #region 主デバイスタイプ
                /// <summary>
                /// Codes 50000 to 50999 all give 200 without a table lookup; for example, 50123
                /// gives 200. Any other code goes to Device_Type_Dic, so 3 gives 3 and a code
                /// outside 0 to 5 throws KeyNotFoundException.
                /// </summary>
                internal static byte Device_Type(ushort toolDevType)
                {
                    if(50000 <= toolDevType && toolDevType <=50999)
                    {
                        return 200;
                    }

                    return Device_Type_Dic[toolDevType];
                }

                internal static Dictionary<ushort, byte> Device_Type_Dic = new Dictionary<ushort, byte>
                {
                    { 0, 0x00  },
                    { 1, 0x01  },
                    { 2, 0x02  },
                    { 3, 0x03  },
                    { 4, 0x04  },
                    { 5, 0x05  },
                };

                #endregion

                #region マルチCPU割付
                /// <summary>
                /// Maps 0 to 4 to themselves.
                /// </summary>
                internal static Dictionary<ushort, byte> Multi_CPU = new Dictionary<ushort, byte>
                {
                    { 0, 0x00 },
                    { 1, 0x01 },
                    { 2, 0x02 },
                    { 3, 0x03 },
                    { 4, 0x04 },
                };
                #endregion

                #region 独立ネットワーク
                internal static Dictionary<ushort, byte> Single_Network = new Dictionary<ushort, byte>
                {
                    { 0, 0x00 },
                    { 1, 0x01 },
                };
                #endregion

                #region ネットワークタイプ
                /// <summary>
                /// Out of order: 2 becomes 0x05, 3 becomes 0x04, 4 becomes 0x02 and 5 becomes 0x03.
                /// Code 7 shares 0x00 with 0, so unit value 0 stands for either tool code.
                /// </summary>
                internal static Dictionary<ushort, byte> Network_Type = new Dictionary<ushort, byte>
                {
                    {  0, 0x00 },
                    {  1, 0x01 },
                    {  2, 0x05 },
                    {  3, 0x04 },
                    {  4, 0x02 },
                    {  5, 0x03 },
                    {  6, 0x06 },
                    {  7, 0x00 },
                    {  8, 0x07 },
                    {  9, 0x08 },
                };
                #endregion

                #region 異設備ネットワーク
                internal static Dictionary<ushort, byte> Diff_Network = new Dictionary<ushort, byte>
                {
                    { 0, 0x00 },
                    { 1, 0x01 },
                };
                #endregion

                #region 中継設定
                /// <summary>
                /// Maps 0 to 4 to themselves.
                /// </summary>
                internal static Dictionary<ushort, byte> Via_Setting = new Dictionary<ushort, byte>
                {
                    { 0, 0x00 },
                    { 1, 0x01 },
                    { 2, 0x02 },
                    { 3, 0x03 },
                    { 4, 0x04 },
                };
                #endregion

            }
            /// <summary>
            /// This Actions is nested in ToUnit and holds lookup tables. It is a different class
            /// from Parser.Actions with its enums, and inside ToUnit the short name refers to this
            /// one.
            /// </summary>
            internal static class Actions
            {
                #region  ルーチン種別
                /// <summary>
                /// Maps 0 to 3 to themselves.
                /// </summary>
                internal static Dictionary<ushort, byte> Routine_Type = new Dictionary<ushort, byte>
                {
                    { 0, 0x00  },
                    { 1, 0x01  },
                    { 2, 0x02  },
                    { 3, 0x03  },
                };
                #endregion

                #region  アクション種別
                /// <summary>
                /// Tool 0 becomes 0xFF, while 1 and 2 swap to 0x02 and 0x01.
                /// </summary>
                internal static Dictionary<ushort, byte> Action_Type = new Dictionary<ushort, byte>
                {
                    { 0, 0xFF  },
                    { 1, 0x02  },
                    { 2, 0x01  },
                    { 3, 0x03  },
                };
                #endregion
            }
            internal static class ActionParam
            {
                #region サーバ日時挿入方式
                internal static string Server_Time_String(decimal dbTypeTool, ushort fieldTypeTool)
                {
                    // Returns the text to send for a server-side timestamp, chosen by database
                    // type. The decimal is truncated to uint before the switch, and a type without
                    // a case, such as 0, returns an empty string.
                    string ret = string.Empty;
                    switch ((uint)dbTypeTool)
                    {
                        case 11100:
                        case 11200:
                        case 11800:
                            ret = "CURRENT_TIMESTAMP";
                            break;
                        case 20802:
                        case 21200:
                        case 21400:
                        case 21600:
                        case 21700:
                            // Only field type 5 gets SYSDATETIMEOFFSET(); field type 4 and every
                            // other value get CURRENT_TIMESTAMP.
                            if (5 == (ushort)fieldTypeTool)
                            {
                                ret = "SYSDATETIMEOFFSET()";
                            }
                            else if (4 == (ushort)fieldTypeTool)
                            {
                                ret = "CURRENT_TIMESTAMP";
                            }
                            else
                            {
                                ret = "CURRENT_TIMESTAMP";
                            }
                            break;
                        case 31000:
                        case 31200:
                        case 31600:
                            ret = "NOW()";
                            break;
                        case 40000:
                            ret = "NOW(3)";
                            break;
                        case 50000:
                            ret = "CURRENT_TIMESTAMP";
                            break;
                    }


                    return ret;
                }
                #endregion

                #region  演算代入種別Method

                internal static int GetOperationType(ushort operationTypeTool, ushort dstDataTypeTool, ushort arrayFlg)
                {
                    // Operation 501 depends on the destination: a non-array destination looks up
                    // its data type in Operation_Type_Assign, and any nonzero arrayFlg gives
                    // 0x00060004. Every other code looks up Operation_Type, and in both tables an
                    // unlisted key throws. For example, 501 with type 301 and arrayFlg 0 gives
                    // 0x00060002, and 103 gives 0x00020003.
                    int type = 0;
                    switch (operationTypeTool)
                    {
                        case 501:
                            if (arrayFlg == 0)
                            {
                                type = Operation_Type_Assign[dstDataTypeTool];
                            }
                            else
                            {
                                type = 0x00060004;
                            }
                            break;
                        default:
                            type = Operation_Type[operationTypeTool];
                            break;
                    }

                    return type;
                }
                #endregion

                #region  日時変数の値出力形式
                internal static string DateTime_Format(decimal dbTypeTool, ushort fieldTypeTool, ushort secPointFlgTool)
                {
                    // Builds a format pattern from the database type, the field type and the
                    // fraction flag. Flag 1 adds fractional digits and flag 0 omits them; any
                    // other flag value, or a database type without a case, returns an empty
                    // string.
                    string ret = string.Empty;
                    switch ((uint)dbTypeTool)
                    {
                        case 11100:
                        case 11200:
                        case 11800:
                            // Compact form without separators, with an OFFSET suffix for field
                            // type 5: type 11100 with field type 5 and flag 1 gives
                            // YYYYMMDDhhmmssffffffOFFSET.
                            if (5 == (ushort)fieldTypeTool)
                            {
                                if (1 == secPointFlgTool)
                                {
                                    ret = "YYYYMMDDhhmmssffffffOFFSET";
                                }
                                else if (secPointFlgTool == 0)
                                {
                                    ret = "YYYYMMDDhhmmssOFFSET";
                                }
                            }
                            else if (4 == (ushort)fieldTypeTool)
                            {
                                if (1 == secPointFlgTool)
                                {
                                    ret = "YYYYMMDDhhmmssffffff";
                                }
                                else if (secPointFlgTool == 0)
                                {
                                    ret = "YYYYMMDDhhmmss";
                                }

                            }
                            else
                            {
                                if (1 == secPointFlgTool)
                                {
                                    ret = "YYYYMMDDhhmmssffffff";
                                }
                                else if (secPointFlgTool == 0)
                                {
                                    ret = "YYYYMMDDhhmmss";
                                }
                            }
                            break;
                        case 20802:
                        case 21200:
                        case 21400:
                        case 21600:
                        case 21700:
                            // Separated form with six fractional digits: field type 5 joins date
                            // and time with a T and adds OFFSET, while other field types use a
                            // space.
                            if (5 == (ushort)fieldTypeTool)
                            {
                                if (1 == secPointFlgTool)
                                {
                                    ret = "YYYY-MM-DDThh:mm:ss.ffffffOFFSET";
                                }
                                else if (secPointFlgTool == 0)
                                {
                                    ret = "YYYY-MM-DDThh:mm:ssOFFSET";
                                }
                            }
                            else if (4 == (ushort)fieldTypeTool)
                            {
                                if (1 == secPointFlgTool)
                                {
                                    ret = "YYYY-MM-DD hh:mm:ss.ffffff";
                                }
                                else if (secPointFlgTool == 0)
                                {
                                    ret = "YYYY-MM-DD hh:mm:ss";
                                }

                            }
                            else
                            {
                                if (1 == secPointFlgTool)
                                {
                                    ret = "YYYY-MM-DD hh:mm:ss.ffffff";
                                }
                                else if (secPointFlgTool == 0)
                                {
                                    ret = "YYYY-MM-DD hh:mm:ss";
                                }
                            }
                            break;
                        case 31000:
                        case 31200:
                        case 31600:
                            // Both branches give the same pattern and secPointFlgTool is not read,
                            // so every call with these types returns YYYY-MM-DD hh:mm:ss.
                            if (4 == (ushort)fieldTypeTool)
                            {
                                ret = "YYYY-MM-DD hh:mm:ss";
                            }
                            else
                            {
                                ret = "YYYY-MM-DD hh:mm:ss";//mysqlは秒以下の精度を持っていない
                            }
                            break;
                        case 40000:
                            // Fractions here have three digits and there is no OFFSET form, so
                            // field type 5 takes the else branch.
                            if (4 == (ushort)fieldTypeTool)
                            {
                                if (1 == secPointFlgTool)
                                {
                                    ret = "YYYY-MM-DD hh:mm:ss.fff";
                                }
                                else if (secPointFlgTool == 0)
                                {
                                    ret = "YYYY-MM-DD hh:mm:ss";
                                }

                            }
                            else
                            {
                                if (1 == secPointFlgTool)
                                {
                                    ret = "YYYY-MM-DD hh:mm:ss.fff";
                                }
                                else if (secPointFlgTool == 0)
                                {
                                    ret = "YYYY-MM-DD hh:mm:ss";
                                }
                            }
                            break;
                        case 50000:
                            // Gives the same patterns as the 40000 case.
                            if (4 == (ushort)fieldTypeTool)
                            {
                                if (1 == secPointFlgTool)
                                {
                                    ret = "YYYY-MM-DD hh:mm:ss.fff";
                                }
                                else if (secPointFlgTool == 0)
                                {
                                    ret = "YYYY-MM-DD hh:mm:ss";
                                }

                            }
                            else
                            {
                                if (1 == secPointFlgTool)
                                {
                                    ret = "YYYY-MM-DD hh:mm:ss.fff";
                                }
                                else if (secPointFlgTool == 0)
                                {
                                    ret = "YYYY-MM-DD hh:mm:ss";
                                }
                            }
                            break;
                    }

                    return ret;
                }
                #endregion

                #region  デフォルト値（数値）種別
                internal static int Default_Type(ushort defaultClass, ushort defaultConstType)
                {
                    // Maps the default class to a unit type: 203 gives 5, 204 gives 6, 206 gives 7
                    // and 207 gives 9. Class 101 looks up defaultConstType in Default_Type_Const,
                    // so a constant of type 201 gives 0x03. Class 205 and unlisted classes give 0.
                    int type = 0;
                    switch (defaultClass)
                    {
                        case 203:
                            type = 5;
                            break;
                        case 204:
                            type = 6;
                            break;
                        case 206:
                            type = 7;
                            break;
                        case 207:
                            type = 9;
                            break;
                        case 101:
                            type = Default_Type_Const[defaultConstType];
                            break;
                        case 205:
                        default:
                            break;
                    }

                    return type;
                }
                #endregion

                #region 設定定数のデータクラス
                /// <summary>
                /// Numeric types map to 0x06, and the two text types 301 and 303 map to 0x5.
                /// </summary>
                internal static Dictionary<ushort, byte> Const_Data_Class = new Dictionary<ushort, byte>
                {
                    { 101, 0x06  },
                    { 102, 0x06  },
                    { 104, 0x06 },
                    { 103, 0x06 },
                    { 105, 0x06 },
                    { 106, 0x06 },
                    { 107, 0x06 },
                    { 201, 0x06 },
                    { 202, 0x06 },
                    { 301, 0x5  },
                    { 303, 0x5 },
                };
                #endregion

                #region 通信方式
                /// <summary>
                /// Out of key order: 1 becomes 0, 3 becomes 1, 2 stays 2, 5 becomes 3, 4 stays 4,
                /// and 6 and 7 shift down to 5 and 6.
                /// </summary>
                internal static Dictionary<ushort, byte> Communication_Type = new Dictionary<ushort, byte>
                {
                    { 1, 0 },
                    { 3, 1 },
                    { 2, 2 },
                    { 5, 3 },
                    { 4, 4 },
                    { 6, 5 },
                    { 7, 6 },
                };
                #endregion

                #region 対象なし動作
                /// <summary>
                /// Tool codes 0 and 1 share unit 0x00, and 2 and 3 shift down to 0x01 and 0x02;
                /// Overflow_Behavior uses the same mapping.
                /// </summary>
                internal static Dictionary<ushort, byte> No_Target_Behavior = new Dictionary<ushort, byte>
                {
                    { 00, 0x00 },
                    { 01, 0x00 },
                    { 02, 0x01 },
                    { 03, 0x02 },
                };
                #endregion

                #region オーバーフロー動作
                internal static Dictionary<ushort, byte> Overflow_Behavior = new Dictionary<ushort, byte>
                {
                    { 00, 0x00 },
                    { 01, 0x00 },
                    { 02, 0x01 },
                    { 03, 0x02 },
                };
                #endregion

                #region 演算／代入種別
                /// <summary>
                /// Each value packs a group number into the high 16 bits and a position into the
                /// low 16 bits. The group is the key's hundreds digit plus one and the position is
                /// its last two digits, so 205 gives 0x00030005 and 406 gives 0x00050006. Code 501
                /// has no entry here; GetOperationType handles it.
                /// </summary>
                internal static Dictionary<ushort, Int32> Operation_Type = new Dictionary<ushort, Int32>
                {
                    { 001, 0x00010001 },
                    { 2, 0x00010002 },
                    { 3, 0x00010003 },
                    { 4, 0x00010004 },
                    { 5, 0x00010005 },
                    { 101, 0x00020001 }, 
                    { 102, 0x00020002 },
                    { 103, 0x00020003 },
                    { 104, 0x00020004 },
                    { 105, 0x00020005 },
                    { 106, 0x00020006 },
                    { 107, 0x00020007 },
                    { 108, 0x00020008 },

                    { 201, 0x00030001 },
                    { 202, 0x00030002 },
                    { 203, 0x00030003 },
                    { 204, 0x00030004 },
                    { 205, 0x00030005 },

                    { 301, 0x00040001 },
                    { 302, 0x00040002 },
                    { 303, 0x00040003 },


                    { 401, 0x00050001 },
                    { 402, 0x00050002 },
                    { 403, 0x00050003 },
                    { 404, 0x00050004 },
                    { 405, 0x00050005 },
                    { 406, 0x00050006 },

              };
                /// <summary>
                /// Assignment codes by destination data type, all with high word 6: numeric types
                /// give 0x00060001, 301 and 303 give 0x00060002, 401 and 402 give 0x00060003, and 0
                /// gives 0.
                /// </summary>
                internal static Dictionary<ushort, Int32> Operation_Type_Assign = new Dictionary<ushort, Int32>
                {
                    { 0, 0 },
                    { 101, 0x00060001 },
                    { 102, 0x00060001 },
                    { 103, 0x00060001 },
                    { 104, 0x00060001 },
                    { 105, 0x00060001 },
                    { 106, 0x00060001 },
                    { 107, 0x00060001 },
                    { 201, 0x00060001 },
                    { 202, 0x00060001 },

                    { 301, 0x00060002 },
                    { 303, 0x00060002 },

                    { 401, 0x00060003 },
                    { 402, 0x00060003 },
                };
                #endregion

                #region フィールド値データ種別
                /// <summary>
                /// Maps 0 to 7 to themselves.
                /// </summary>
                internal static Dictionary<ushort, Int32> Field_Data_Type = new Dictionary<ushort, Int32>
                {
                    { 0x00, 0x0  },
                    { 0x01, 0x01 },
                    { 0x02, 0x2  },
                    { 0x03, 0x3  },
                    { 0x04, 0x4  },
                    { 0x05, 0x5  },
                    { 0x06, 0x6  },
                    { 0x07, 0x7  },
                };
                #endregion

                #region 入力／出力種別

                /// <summary>
                /// Tool codes 1 and 2 swap places in the unit code; 0 and 3 pass through.
                /// </summary>
                internal static Dictionary<ushort, Int32> InOut_Type = new Dictionary<ushort, Int32>
                {
                    { 0x00, 0x0 },   //空
                    { 02, 0x1 },     //入力
                    { 01, 0x2 },     //出力
                    { 03, 0x3 },     //変換結果
                };
                #endregion

                #region 日付データ要素
                /// <summary>
                /// Maps 0 to 8 to themselves.
                /// </summary>
                internal static Dictionary<ushort, Int32> Date_Element = new Dictionary<ushort, Int32>
                {
                    { 0x00, 0x0 },
                    { 01, 0x1 },
                    { 02, 0x2 },
                    { 03, 0x3 },
                    { 04, 0x4 },
                    { 05, 0x5 },
                    { 06, 0x6 },
                    { 07, 0x7 },
                    { 08, 0x8 },
                };
                #endregion

                #region 実数精度
                /// <summary>
                /// Maps 0, 1 and 2 to themselves, written out of order.
                /// </summary>
                internal static Dictionary<ushort, Int32> Real_Precision = new Dictionary<ushort, Int32>
                {
                    { 00, 0x0 },
                    { 02, 0x2 },
                    { 01, 0x1 },


                };
                #endregion

                #region 対象なし時通知
                /// <summary>
                /// This table and the yes/no flag tables after it all map 0 and 1 to themselves;
                /// any other value is missing.
                /// </summary>
                internal static Dictionary<ushort, byte> No_Target_Notice_Flg = new Dictionary<ushort, byte>
                {
                    { 00, 0x00 },   //いいえ
                    { 01, 0x01 },    //はい

                };
                #endregion

                #region 対象なし時新規登録
                internal static Dictionary<ushort, byte> No_Target_Insert_Flg = new Dictionary<ushort, byte>
                {
                    { 00, 0x00 },   //いいえ
                    { 01, 0x01 },    //はい

                };
                #endregion

                #region 複数該当時選択
                internal static Dictionary<ushort, byte> Multi_Select_Flg = new Dictionary<ushort, byte>
                {
                    { 00, 0x00 },   //いいえ
                    { 01, 0x01 },    //はい

                };
                #endregion

                #region オーバーフロー時選択
                internal static Dictionary<ushort, byte> Overflow_Select_Flg = new Dictionary<ushort, byte>
                {
                    { 00, 0x00 },   //いいえ
                    { 01, 0x01 },    //はい

                };
                #endregion

                #region 複数該当時通知
                internal static Dictionary<ushort, byte> Multi_Notice_Flg = new Dictionary<ushort, byte>
                {
                    { 00, 0x00 },   //いいえ
                    { 01, 0x01 },    //はい

                };
                #endregion

                #region オーバーフロー時通知
                internal static Dictionary<ushort, byte> Overflow_Notice_Flg = new Dictionary<ushort, byte>
                {
                    { 00, 0x00 },   //いいえ
                    { 01, 0x01 },    //はい

                };
                #endregion

                #region 最大登録件数超過時削除
                internal static Dictionary<ushort, byte> Max_Record_Flg = new Dictionary<ushort, byte>
                {
                    { 00, 0x00 },   //いいえ
                    { 01, 0x01 },    //はい

                };
                #endregion

                #region 対象件数ラインデバイス
                internal static Dictionary<ushort, byte> Target_Num_Flg = new Dictionary<ushort, byte>
                {
                    { 00, 0x00 },   //いいえ
                    { 01, 0x01 },    //はい

                };
                #endregion

                #region 対象無し時クリア
                internal static Dictionary<ushort, byte> No_Target_Clear_Flg = new Dictionary<ushort, byte>
                {
                    { 00, 0x00 },   //いいえ
                    { 01, 0x01 },    //はい

                };
                #endregion

                #region 最大登録件数超過時クリア
                internal static Dictionary<ushort, byte> Max_Record_Clear_Flg = new Dictionary<ushort, byte>
                {
                    { 00, 0x00 },   //いいえ
                    { 01, 0x01 },    //はい

                };
                #endregion

                #region 選択フィールドデフォルト値
                internal static Dictionary<ushort, byte> Select_Field_Default_Flg = new Dictionary<ushort, byte>
                {
                    { 00, 0x00 },   //いいえ
                    { 01, 0x01 },    //はい

                };
                #endregion

                #region 不一致時動作
                /// <summary>
                /// Codes 0 and 1 both give 0x00; only 2 gives 0x01.
                /// </summary>
                internal static Dictionary<ushort, byte> Unmatch_Behavior = new Dictionary<ushort, byte>
                {
                    { 00, 0x00 },   //削除禁止
                    { 01, 0x00 },    //削除禁止
                    { 02, 0x01 },    //削除許可
                };
                #endregion

                #region デフォルト値（文字列）種別

                /// <summary>
                /// Groups data types by kind: 102 and 103 give 0x01, the other 10x codes give 0x02,
                /// 201 and 202 give 0x03, the text codes 301 and 303 give 0x04, and 0, 401 and 402
                /// give 0x00. Default_Type reads this table for default class 101.
                /// </summary>
                internal static Dictionary<ushort, byte> Default_Type_Const = new Dictionary<ushort, byte>
                {
                    { 00, 0x00 },
                    { 101, 0x02 },
                    { 102, 0x01 },
                    { 103, 0x01 },
                    { 104, 0x02 },
                    { 105, 0x02 },
                    { 106, 0x02 },
                    { 107, 0x02 },
                    { 201, 0x03 },
                    { 202, 0x03 },

                    { 301, 0x04 },
                    { 303, 0x04 },

                    { 401, 0x00 },
                    { 402, 0x00 },
                };

                #endregion
            }
        }
        #endregion
    }
}
