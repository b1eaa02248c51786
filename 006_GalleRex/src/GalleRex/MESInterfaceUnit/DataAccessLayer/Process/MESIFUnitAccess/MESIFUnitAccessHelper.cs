/*
 * Builds binary request buffers for a unit interface and decodes its responses into DataTables,
 * keyed by an interface ID. Most request builders first turn their payload into bytes, then call
 * MakeRequestHeader with that payload length, and return the header bytes followed by the payload
 * bytes. MakeRequestBuffer picks a builder from IfID2RequestBuffer and a process mode from the
 * static IfID2ProcessMode table. SetResponseBuffer picks a response handler the same way and
 * passes it the offset just past the Response struct. MakeRequestHeader records its mode in
 * HeaderProcessMode, and the write-file response handler reads that mode back, so a request must
 * be built before its response is decoded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// ユニットI/F 共有データアクセスヘルパクラス
    /// </summary>
    internal partial class MESIFUnitAccessHelper
    {
        #region ユニットI/F リクエスト/レスポンスバッファ 生成
        /// <summary>
        /// 要求バッファ生成 委譲テーブル
        /// </summary>
        private Dictionary<IfID, DelegateGetRequest> IfID2RequestBuffer;

        /// <summary>
        /// 応答バッファ設定 委譲テーブル
        /// </summary>
        private Dictionary<IfID, DelegateSetResponse> IfID2SetResponse;

        /// <summary>
        /// Shared by every instance and used as the gate in MakeRequestBuffer: an IfID missing here
        /// yields a null buffer rather than an exception. GetProgressReq and GetRequestCancelReq
        /// also read it directly for the GET_PROGRESS_INFO and CANCEL_REQUEST entries, and those
        /// lookups throw KeyNotFoundException if the entries are absent.
        /// </summary>
        internal static Dictionary<IfID, ProcessModeInfo> IfID2ProcessMode;
        #endregion

        #region 他構造体とメンバ変数の変換テーブル
        /// <summary>
        /// ユニット通信方式 変換テーブル
        /// </summary>
        private static Dictionary<ushort, UnitConnectType> ConvertUnitConnectType;

        /// <summary>
        /// ツール種別 文字列変換テーブル
        /// </summary>
        internal static Dictionary<FromTool, string> FromTool2String;

        /// <summary>
        /// サブバージョン番号変換テーブル
        /// </summary>
        private static Dictionary<byte, byte> FuncVersion2SubVersionPosition;
        /// <summary>
        /// Second position table, used by GetSubVersionFromTool only when Unit.FuncVersion is 100
        /// or more; the first table covers values below 100. Each table maps a function version to
        /// an index into the tool's subversion list.
        /// </summary>
        private static Dictionary<byte, byte> FuncVersion2SubVersionPosition2nd;

        /// <summary>
        /// サブバージョン番号 テーブル
        /// </summary>
        internal static Dictionary<FromTool, List<byte>> FromTool2SubVersion;

        /// <summary>
        /// Indexed as [fromUnit][2] in MakeRequestHeader, so each list must hold at least three
        /// elements. A positive third element makes the header carry Unit.VerificationInfo.
        /// </summary>
        internal static Dictionary<FromUnit, List<int>> FromUnit2DoFunc;
        /// <summary>
        /// Maps a log type code to a second code. Eight keys (17, 18, 19, 22, 33, 34, 35 and 36)
        /// map to 1, key 20 maps to 2 and key 21 maps to 3. Looking up any other key through the
        /// indexer throws KeyNotFoundException.
        /// </summary>
        private Dictionary<ushort, ushort> LogType2Action = new Dictionary<ushort, ushort>()
        {
            {17, 1},
            {18, 1},
            {19, 1},
            {22, 1},
            {33, 1},
            {34, 1},
            {35, 1},
            {36, 1},
            {20, 2},
            {21, 3},
        };

        /// <summary>
        /// Maps a unit result code to a pair of bytes. Several codes share a pair: 10 and 13 both
        /// give (2, 1), and 12 and 14 both give (4, 1). Read as a lookup, 21 gives Item1 = 3 and
        /// Item2 = 2, and 0 gives (0, 0).
        /// </summary>
        private Dictionary<byte, Tuple<byte, byte>> ActionResultUnit2Tool = new Dictionary<byte, Tuple<byte, byte>>()
        {
            {0, Tuple.Create((byte)0, (byte)0)},
            {1, Tuple.Create((byte)1, (byte)0)},
            {10, Tuple.Create((byte)2, (byte)1)},
            {11, Tuple.Create((byte)3, (byte)1)},
            {12, Tuple.Create((byte)4, (byte)1)},
            {13, Tuple.Create((byte)2, (byte)1)},
            {14, Tuple.Create((byte)4, (byte)1)},
            {15, Tuple.Create((byte)5, (byte)1)},
            {16, Tuple.Create((byte)5, (byte)1)},
            {20, Tuple.Create((byte)2, (byte)2)},
            {21, Tuple.Create((byte)3, (byte)2)},
            {22, Tuple.Create((byte)4, (byte)2)},
            {30, Tuple.Create((byte)2, (byte)3)},
            {31, Tuple.Create((byte)3, (byte)3)},
            {32, Tuple.Create((byte)4, (byte)3)},
            {40, Tuple.Create((byte)2, (byte)4)},
            {41, Tuple.Create((byte)3, (byte)4)},
        };
        #endregion

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public MESIFUnitAccessHelper()
        {
            // システム情報のバージョンからサブバージョンを設定
            DataSet moduleVersionDataSet;
            // Requires the returned DataSet to contain SysInfoDataTable with at least one row,
            // because only Rows[0] is read.
            SystemInfoDataIf.GetSystemInfoData(out moduleVersionDataSet);
            // Only the first dot-separated segment is used. A VerInfo of "3.1.0" splits into {
            // "3", "1", "0" } and sets the subversion to 3. Split always returns at least one
            // element, so sVer[0] exists even when there is no dot.
            string[] sVer = moduleVersionDataSet.Tables["SysInfoDataTable"].Rows[0].Field<string>(
                "VerInfo").Split('.');
            // An empty first segment, as in ".5", leaves HeaderInfo.SubVersion unchanged. A
            // segment that is not a number between 0 and 255 makes byte.Parse throw, and the
            // constructor then fails before the delegate tables are built.
            if (!string.IsNullOrEmpty(sVer[0]))
            {
                // Writes to HeaderInfo, not to this instance. Every helper built afterwards sees
                // the value from the latest parse.
                HeaderInfo.SubVersion = byte.Parse(sVer[0]);
            }
            // 要求バッファ生成 委譲
            IfID2RequestBuffer = InitializeGetRequest();

            // 応答バッファ取得 委譲
            IfID2SetResponse = InitializeSetResponse();
        }

        /// <summary>
        /// ユニット確認 コンストラクタ
        /// </summary>
        /// <param name="accessType"></param>
        internal MESIFUnitAccessHelper(IfID accessType, DataSet errorInfo) : this()
        {
            // Sets the default key that the parameterless MakeRequestBuffer and SetResponseBuffer
            // overloads use.
            AccessType = accessType;

            switch (AccessType)
            {
                // UNIT_CONFIRM and UNIT_LOOKUP share one branch, so both count as a lookup. Every
                // other IfID clears the flag.
                case IfID.UNIT_CONFIRM:
                case IfID.UNIT_LOOKUP:
                    IsUnitLookUp = true;
                    break;
                default:
                    IsUnitLookUp = false;
                    break;
            }
            // Requires errorInfo to be non-null; it is dereferenced directly, so a null argument
            // throws NullReferenceException here.
            ErrorInfo = errorInfo.Tables["ERROR_INFO"];
        }

        /// <summary>
        /// 引数付きコンストラクタ
        /// </summary>
        /// <param name="accessType"></param>
        /// <param name="connectionInfo"></param>
        /// <param name="errorInfo"></param>
        internal MESIFUnitAccessHelper(IfID accessType, DataSet connectionInfo, DataSet errorInfo)
            : this(accessType, errorInfo)
        {
            // Creates a new connection object for each helper. It is filled only from the first
            // row of UNIT_CONNECT_INFO, and any further rows are ignored.
            UnitConnectInfo = new UnitConnectInfo();
            // The connection DataSet must contain UNIT_CONNECT_INFO with at least one row, because
            // every read below uses Rows[0].
            TblConnectionInfo = connectionInfo.Tables["UNIT_CONNECT_INFO"];
            // ユニット通信方式
            if (2 == (ushort)TblConnectionInfo.Rows[0]["CONNECT_TYPE"])
            {
                // CONNECT_TYPE is unboxed as ushort, so the column must hold exactly that type, or
                // the cast throws InvalidCastException. Only the value 2 selects USB, and no IP
                // address is read in that case.
                UnitConnectInfo.UnitConnectType = UnitConnectType.USB;
            }
            // USB でなければ Ethernet
            else
            {
                // Every value other than 2 is treated as IP. The IP_ADDR cell must then hold an
                // IPAddress object; a string or DBNull cell makes the cast throw.
                UnitConnectInfo.UnitConnectType = UnitConnectType.IP;
                UnitConnectInfo.IPAddress = (System.Net.IPAddress)TblConnectionInfo.Rows[0]["IP_ADDR"];
            }

            // ユニットと通信するデータを文字列を保持
            UnitConnectInfo.User = (string)TblConnectionInfo.Rows[0]["USR_NM"];
            // Both credential cells must hold strings; DBNull makes the cast throw.
            // GetAuthenticationReq later encodes these two values into the request body.
            UnitConnectInfo.Password = (string)TblConnectionInfo.Rows[0]["PSW"];
            // AUTH_FG is unboxed as ushort, and GetAuthenticationReq later narrows it to a single
            // byte.
            UnitConnectInfo.UseAuth = (ushort)TblConnectionInfo.Rows[0]["AUTH_FG"];
        }

        /// <summary>
        /// 要求バッファ生成
        /// </summary>
        internal byte[] MakeRequestBuffer()
        {
            // Uses the AccessType that was set by the constructor. On a helper made with the
            // parameterless constructor, this is the enum's default value.
            byte[] reqBuffer = MakeRequestBuffer(AccessType);
            return reqBuffer;
        }

        /// <summary>
        /// 要求バッファ生成
        /// </summary>
        /// <param name="key"></param>
        internal byte[] MakeRequestBuffer(IfID key)
        {
            // Stays null when the key has no process mode. Callers must check for null rather than
            // expect an empty array.
            byte[] reqBuffer = null;
            // An IfID that is present in IfID2ProcessMode but missing from IfID2RequestBuffer
            // passes this check, and the indexer below then throws KeyNotFoundException.
            if (IfID2ProcessMode.ContainsKey(key))
            {
                var processMode = IfID2ProcessMode[key];
                var delegateMakeRequest = IfID2RequestBuffer[key];
                // The builder marshals its payload and header. As a side effect, it overwrites
                // HeaderProcessMode through MakeRequestHeader.
                reqBuffer = delegateMakeRequest(processMode);
            }
            return reqBuffer;

        }

        /// <summary>
        /// 応答バッファ処理
        /// </summary>
        /// <param name="receiveBytes"></param>
        internal void SetResponseBuffer(byte[] receiveBytes)
        {
            // Decodes using AccessType, so the helper must be the one that built the matching
            // request.
            SetResponseBuffer(receiveBytes, AccessType);
        }

        /// <summary>
        /// 応答バッファ処理
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="key"></param>
        internal void SetResponseBuffer(byte[] receiveBytes, IfID key)
        {
            // An unregistered key is ignored silently, and the received bytes are left undecoded.
            if (IfID2SetResponse.ContainsKey(key))
            {
                var delegateSetRespone = IfID2SetResponse[key];
                // Handlers start reading after the fixed-size Response struct, so the response
                // body must follow a header of exactly Marshal.SizeOf(Response) bytes.
                var offset = Marshal.SizeOf(typeof(Response));
                // The handler writes its results into this helper's DataTables rather than
                // returning them.
                delegateSetRespone(receiveBytes, offset);
            }
        }

        /// <summary>
        /// ユニットI/F ヘッダ部生成
        /// </summary>
        /// <returns></returns>
        private Request MakeRequestHeader(ProcessModeInfo mode, uint sizeOfData)
        {
            // sizeOfData counts only the payload that follows the header, never the header itself.
            // GetNoDataReq therefore passes 0.
            Request request = new Request();
            Header header = new Header();

            header.version = HeaderInfo.Version;
            // Derived from Unit.FuncVersion and the tool, so Unit must be set before any request
            // is built. The value can differ from HeaderInfo.SubVersion, which the constructor
            // sets.
            header.subversion = GetSubVersionFromTool(mode.fromTool);
            header.magic = HeaderInfo.MagicCode;
            // command and id are fixed at 1 and 0 for every request built here. Only the mode and
            // the payload size vary between requests.
            header.command = 1;
            header.rsv_01_1byte = HeaderInfo.PaddingX1;
            header.id = 0;
            header.processMode = mode;
            // Unit.AuthenticationInfo is copied into every header. The verification field is set
            // only in the branch below, and otherwise keeps the value of a new Header.
            header.authentication = Unit.AuthenticationInfo;
            // Throws KeyNotFoundException for an unknown fromUnit, and ArgumentOutOfRangeException
            // if that unit's list has fewer than three elements.
            if (0 < FromUnit2DoFunc[mode.fromUnit][2])
            {
                header.verification = Unit.VerificationInfo;
            }

            request.header = header;
            request.sizeOfData = sizeOfData;

            // Stores the mode that was actually placed in the header; SetWriteFileRes reads it
            // back. For progress and cancel requests, this is the fixed mode from
            // IfID2ProcessMode, not the mode passed to the builder.
            HeaderProcessMode = mode;

            return request;
        }

        /// <summary>
        /// サブバージョン取得
        /// </summary>
        /// <param name="fromTool"></param>
        /// <returns></returns>
        private byte GetSubVersionFromTool(FromTool fromTool)
        {
            // Works on a local copy, so the clamping below never changes Unit.FuncVersion.
            byte funcVer = Unit.FuncVersion;
            byte subVer = 0;
            byte index = 0;
            // Throws KeyNotFoundException for a tool that has no subversion list.
            List<byte> subVersions = FromTool2SubVersion[fromTool];
            Dictionary<byte, byte> funcVersion2Index;
            // The threshold of 100 splits function versions between the two position tables.
            if (100 > funcVer)
            {
                funcVersion2Index = FuncVersion2SubVersionPosition;
            }
            else
            {
                funcVersion2Index = FuncVersion2SubVersionPosition2nd;
            }
            // An unknown version falls back to the largest key in the chosen table. For example,
            // if that table holds keys 1 to 5 and FuncVersion is 7, key 5 is used. An empty table
            // makes Max throw InvalidOperationException.
            if (!funcVersion2Index.ContainsKey(funcVer))
            {
                funcVer = funcVersion2Index.Keys.Max();
            }
            index = funcVersion2Index[funcVer];
            // The mapped index must be within the tool's list; otherwise the indexer throws
            // ArgumentOutOfRangeException.
            subVer = subVersions[index];

            return subVer;
        }
        /// <summary>
        /// ピーク・消去要求( DBバッファ指定 ) を構築
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        private byte[] GetClearPeakDBBufReq(ProcessModeInfo mode)
        {
            // The payload is marshalled first so that its length can go into the header's
            // sizeOfData.
            byte[] buffData;
            var request = new ClearPeakDBBufferRequest();
            // The order of field assignment does not affect the bytes; the marshalled layout comes
            // from the struct declaration.
            request.target = PeakClearInfoParameter.TargetID;
            request.type = PeakClearInfoParameter.Type;
            Marshaller.StructToBytes(request.GetType(), request, out buffData);

            byte[] buffHeader;
            Request unitReqInfo = MakeRequestHeader(mode, (uint)buffData.Length);
            Marshaller.StructToBytes(unitReqInfo.GetType(), unitReqInfo, out buffHeader);

            // Layout: the header bytes come first, followed directly by the payload bytes, with
            // nothing in between.
            byte[] retBuff = buffHeader.Concat((buffData)).ToArray();
            return retBuff;
        }

        /// <summary>
        /// ピーク・消去要求( サーバー番号 ) を構築
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        private byte[] GetClearPeakServerReq(ProcessModeInfo mode)
        {
            // Fills the same two fields as the DB-buffer variant, but marshals a different struct
            // type, so the payload layout and size can differ.
            byte[] buffData;
            var request = new ClearPeakServerRequest();
            request.type = PeakClearInfoParameter.Type;
            request.target = PeakClearInfoParameter.TargetID;
            Marshaller.StructToBytes(request.GetType(), request, out buffData);

            byte[] buffHeader;
            Request unitReqInfo = MakeRequestHeader(mode, (uint)buffData.Length);
            Marshaller.StructToBytes(unitReqInfo.GetType(), unitReqInfo, out buffHeader);

            byte[] retBuff = buffHeader.Concat((buffData)).ToArray();
            return retBuff;
        }

        /// <summary>
        /// ピーク・消去要求（外部機器I/F指定） を構築
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        private byte[] GetClearPeakDeviceReq(ProcessModeInfo mode)
        {
            // Fills one more field than the other two peak-clear builders: SubType is copied into
            // sub.
            byte[] buffData;
            var request = new ClearPeakDeviceRequest();
            request.type = PeakClearInfoParameter.Type;
            request.sub = PeakClearInfoParameter.SubType;
            request.target = PeakClearInfoParameter.TargetID;
            Marshaller.StructToBytes(request.GetType(), request, out buffData);

            byte[] buffHeader;
            Request unitReqInfo = MakeRequestHeader(mode, (uint)buffData.Length);
            Marshaller.StructToBytes(unitReqInfo.GetType(), unitReqInfo, out buffHeader);

            byte[] retBuff = buffHeader.Concat((buffData)).ToArray();
            return retBuff;
        }

        /// <summary>
        /// テスト内容変更要求 を構築
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        private byte[] GetChangeTestSettingReq(ProcessModeInfo mode)
        {
            // Requires TblTestSettingInfo to be set and to hold at least one row. Only the first
            // row is sent.
            DataRow testSetting = TblTestSettingInfo.Rows[0];
            byte[] buffData;
            var request = new ChangeTestSettingRequest();
            // Each column is read as ushort and narrowed to byte without a check. A stored value
            // of 300 would be sent as 44, which is 300 minus 256. A DBNull cell makes
            // Field<ushort> throw InvalidCastException.
            request.testSetting = new ChangeTestSettingInfo
            {
                jobID = (byte)testSetting.Field<ushort>("JB_ID"),
                inhibitJob = (byte)testSetting.Field<ushort>("INHIBIT_JOB"),
                outputRunningLog = (byte)testSetting.Field<ushort>("OUTPUT_RUNNING_LOG"),
                outputDetailLog = (byte)testSetting.Field<ushort>("OUTPUT_DETAIL_LOG"),
                inhibitOutputDevice = (byte)testSetting.Field<ushort>("INHIBIT_OUTPUT_DEVICE"),
                inhibitOutputDB = (byte)testSetting.Field<ushort>("INHIBIT_OUTPUT_DB"),
            };
            Marshaller.StructToBytes(request.GetType(), request, out buffData);

            byte[] buffHeader;
            Request unitReqInfo = MakeRequestHeader(mode, (uint)buffData.Length);
            Marshaller.StructToBytes(unitReqInfo.GetType(), unitReqInfo, out buffHeader);

            byte[] retBuff = buffHeader.Concat((buffData)).ToArray();
            return retBuff;
        }

        /// <summary>
        /// ユニットDBバッファ操作要求 を構築
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        private byte[] GetDBBufferOperationReq(ProcessModeInfo mode)
        {
            byte[] buffData;
            var request = new DBBufferOperationRequest();
            // DbBufferID is narrowed to one byte, so only its low eight bits are sent.
            request.target = (byte)DBBufferOperationParameter.DbBufferID;
            Marshaller.StructToBytes(request.GetType(), request, out buffData);

            byte[] buffHeader;
            Request unitReqInfo = MakeRequestHeader(mode, (uint)buffData.Length);
            Marshaller.StructToBytes(unitReqInfo.GetType(), unitReqInfo, out buffHeader);

            byte[] retBuff = buffHeader.Concat((buffData)).ToArray();
            return retBuff;
        }

        /// <summary>
        /// ユニット認証要求 を構築
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        private byte[] GetAuthenticationReq(ProcessModeInfo mode)
        {
            // Body layout: a 2-byte user length, the user bytes, a 2-byte password length, the
            // password bytes, then, only when FuncVersion is above 2, a 1-byte UseAuth flag
            // followed by PaddingX3.
            byte[] pctoUnitAuthList;

            //ユーザー名をsjisに変換
            byte[] pctoUnitUserByte;
            // Encodes the user through DataConverter.Base64Sjis and passes 254 as the third
            // argument. The length prefix is computed afterwards from these encoded bytes.
            DataConverter.Base64Sjis(UnitConnectInfo.User, out pctoUnitUserByte, 254);
            string pctoUnitUserString = DataConverter.GetASCII(pctoUnitUserByte);
            // 文字列長を2バイトのバイナリで追加
            ushort pctoUnitUserLength = (ushort)pctoUnitUserString.Length;
            // The prefix counts the characters of the ASCII string produced from the encoded
            // bytes, not the raw input characters. BitConverter writes the two bytes in the
            // machine's byte order.
            byte[] pctoUnitUserLengthByte = BitConverter.GetBytes(pctoUnitUserLength);
            // ユーザー名を追加
            pctoUnitAuthList = pctoUnitUserLengthByte.Concat(pctoUnitUserByte).ToArray();

            //パスワードをsjisに変換
            byte[] pctoUnitPasswordByte;
            DataConverter.Base64Sjis(UnitConnectInfo.Password, out pctoUnitPasswordByte, 254);
            string pctoUnitPasswordString = DataConverter.GetASCII(pctoUnitPasswordByte);
            // 文字列長を2バイトのバイナリで追加
            ushort pctoUnitPasswordLength = (ushort)pctoUnitPasswordString.Length;
            // The password gets the same prefix rule as the user name, and its bytes come after
            // the complete user block.
            byte[] pctoUnitPasswordLengthByte = BitConverter.GetBytes(pctoUnitPasswordLength);
            pctoUnitAuthList = pctoUnitAuthList.Concat(pctoUnitPasswordLengthByte).ToArray();

            // パスワードを追加
            pctoUnitAuthList = pctoUnitAuthList.Concat(pctoUnitPasswordByte).ToArray();

            //ファンクションバージョンが2より大きい場合は認証通信フラグを追加
            if (2 < Unit.FuncVersion)
            {
                // When FuncVersion is 2 or less, this block is skipped and the body ends with the
                // password bytes.
                byte[] addAuthByte = new byte[1];
                // UseAuth is a ushort, and only its low byte is sent.
                addAuthByte[0] = (byte)UnitConnectInfo.UseAuth;

                // 認証通信フラグを追加
                pctoUnitAuthList = pctoUnitAuthList.Concat(addAuthByte).ToArray();

                // PADを追加
                pctoUnitAuthList = pctoUnitAuthList.Concat(HeaderInfo.PaddingX3).ToArray();
            }

            // The header is built only after the body is complete, so sizeOfData includes the
            // optional flag and padding.
            byte[] buffHeader;
            // The size comes from the assembled byte array, so it always equals the number of body
            // bytes that follow the header.
            uint dataSize = (uint)pctoUnitAuthList.Length;
            Request unitReqInfo = MakeRequestHeader(mode, dataSize);
            Marshaller.StructToBytes(unitReqInfo.GetType(), unitReqInfo, out buffHeader);

            byte[] buffData = buffHeader.Concat(pctoUnitAuthList).ToArray();

            return buffData;
        }

        /// <summary>
        /// 処理経過情報要求 を構築
        /// </summary>
        internal byte[] GetProgressReq(ProcessModeInfo mode)
        {
            // The body is the marshalled ProcessModeInfo of the operation being queried, not a
            // separate request struct.
            byte[] buffData;
            Marshaller.StructToBytes(mode.GetType(), mode, out buffData);

            // ヘッダには処理経過情報要求のプロセスモードを使用
            byte[] buffHeader;
            // The header uses the GET_PROGRESS_INFO mode, while the caller's mode travels only in
            // the body.
            ProcessModeInfo unitMode = IfID2ProcessMode[IfID.GET_PROGRESS_INFO];
            Request unitReqInfo = MakeRequestHeader(unitMode, (uint)buffData.Length);
            Marshaller.StructToBytes(unitReqInfo.GetType(), unitReqInfo, out buffHeader);

            byte[] retBuff = buffHeader.Concat((buffData)).ToArray();
            return retBuff;
        }

        /// <summary>
        /// ワンショット実行要求 を構築
        /// </summary>
        /// <returns></returns>
        private byte[] GetOnshotExecReq(ProcessModeInfo mode)
        {
            // The body is built in a MemoryStream and consists of the first four bytes of
            // OneshotPrepareID as produced by BitConverter.
            byte[] buffData;
            int sizeData;

            using (MemoryStream m = new MemoryStream())
            {
                byte[] buf = BitConverter.GetBytes(Unit.OneshotPrepareID);
                // Writes exactly four bytes, so the payload size is 4 when the conversion yields
                // at least four bytes.
                m.Write(buf, 0, 4);
                buffData = m.ToArray();
                sizeData = buffData.Length;
            }

            byte[] buffHeader;
            Request unitReqInfo = MakeRequestHeader(mode, (uint)sizeData);
            Marshaller.StructToBytes(unitReqInfo.GetType(), unitReqInfo, out buffHeader);

            byte[] retBuff = buffHeader.Concat((buffData)).ToArray();
            return retBuff;

        }

        /// <summary>
        /// キャンセル要求 を構築
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        internal byte[] GetRequestCancelReq(ProcessModeInfo mode)
        {
            // The body carries the caller's mode and OneshotPrepareID. The header uses the
            // CANCEL_REQUEST mode from IfID2ProcessMode instead of the caller's mode.
            byte[] buffData;
            var request = new CancelProcessRequest();
            request.processMode = mode;
            request.prepareID = Unit.OneshotPrepareID;
            Marshaller.StructToBytes(request.GetType(), request, out buffData);

            byte[] buffHeader;
            var cancelMode = IfID2ProcessMode[IfID.CANCEL_REQUEST];
            Request unitReqInfo = MakeRequestHeader(cancelMode, (uint)buffData.Length);
            Marshaller.StructToBytes(unitReqInfo.GetType(), unitReqInfo, out buffHeader);

            byte[] retBuff = buffHeader.Concat((buffData)).ToArray();
            return retBuff;
        }

        /// <summary>
        /// データ部なし要求 を構築
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        private byte[] GetNoDataReq(ProcessModeInfo mode)
        {
            // Header-only request with sizeOfData 0. GetWriteFileReq also falls back to this
            // builder when the subversion is below 4.
            byte[] buffData;

            uint sizeData = 0;

            Request unitReqInfo = MakeRequestHeader(mode, sizeData);
            Marshaller.StructToBytes(unitReqInfo.GetType(), unitReqInfo, out buffData);

            byte[] retBuff = buffData;

            return retBuff;

        }
        /// <summary>
        /// ユニット状態制御要求 を構築
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        private byte[] GetUnitUpdateReq(ProcessModeInfo mode)
        {
            // All three fields are copied directly from UnitUpdateParameter, and the payload size
            // is the length of the marshalled bytes.
            byte[] buffData;
            var request = new UnitUpdateStatusInfo {
                IsSameProject = UnitUpdateParameter.IsSameProject,
                UnitStatus = UnitUpdateParameter.UnitStatus,
                IsChangeNetwork = UnitUpdateParameter.IsChangeNetwork,
            };
            Marshaller.StructToBytes(request.GetType(), request, out buffData);

            byte[] buffHeader;
            Request unitReqInfo = MakeRequestHeader(mode, (uint)buffData.Length);
            Marshaller.StructToBytes(unitReqInfo.GetType(), unitReqInfo, out buffHeader);

            byte[] retBuff = buffHeader.Concat((buffData)).ToArray();
            return retBuff;
        }

        /// <summary>
        /// オプションドライバー更新要求
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        private byte[] GetWriteFileReq(ProcessModeInfo mode)
        {
            // GetSubVersionFromTool runs here and again inside MakeRequestHeader; with the same
            // Unit.FuncVersion and tool, both calls return the same value.
            byte[] buffData;

            // サブバージョンが4未満の場合はデータ部なし
            if (4 > GetSubVersionFromTool(mode.fromTool))
            {
                // Below subversion 4, the request goes out without a body, and SetWriteFileRes
                // applies the same threshold to decide whether to decode the response.
                return GetNoDataReq(mode);
            }

            // データ量加算用
            int sizeData = 0;

            // レコード内容を連結
            buffData = new byte[0];
            // Body layout: an OptionDriverInfo carrying the record count, followed by one
            // OptionDriverRequest for each row of TblRallevikWriteFileReqInfo.
            byte[] buffInfoList;
            var unitInfo = new OptionDriverInfo();
            // The row count is narrowed to ushort, so the count that is sent and the number of
            // marshalled records agree only up to 65,535 rows.
            unitInfo.optionDriverNum = (ushort)TblRallevikWriteFileReqInfo.Rows.Count;
            Marshaller.StructToBytes(unitInfo.GetType(), unitInfo, out buffInfoList);
            buffData = buffData.Concat(buffInfoList).ToArray();
            // The size is summed from Marshal.SizeOf values rather than taken from the buffer
            // length.
            sizeData += Marshal.SizeOf(typeof(OptionDriverInfo));

            List<object> requestInfo = new List<object>();
            var request = new OptionDriverRequest();
            foreach (DataRow row in TblRallevikWriteFileReqInfo.Rows)
            {
                // The three columns are unboxed as ushort, so each must hold exactly that type.
                request.optionId = (ushort)row["RALLEVIK_ID"];
                request.optionDriverVer = (ushort)row["RO_VER"];
                request.extentionVer = (ushort)row["SB_VER"];

                requestInfo.Add(request);
            }
            // Marshals all collected records in a single call and appends them after the count
            // block.
            Marshaller.StructListToBytes(request.GetType(), requestInfo, out buffInfoList);

            buffData = buffData.Concat(buffInfoList).ToArray();
            // For three rows, sizeData equals SizeOf(OptionDriverInfo) plus 3 ×
            // SizeOf(OptionDriverRequest).
            sizeData += unitInfo.optionDriverNum * Marshal.SizeOf(typeof(OptionDriverRequest));


            byte[] buffHeader;
            Request unitReqInfo = MakeRequestHeader(mode, (uint)sizeData);
            Marshaller.StructToBytes(unitReqInfo.GetType(), unitReqInfo, out buffHeader);

            byte[] retBuff = buffHeader.Concat(buffData).ToArray();
            return retBuff;

        }

        /// <summary>
        /// オプションドライバー更新応答 設定
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="startIndex"></param>
        private void SetWriteFileRes(byte[] receiveBytes, int startIndex)
        {
            // Uses HeaderProcessMode recorded when the request was built. For a subversion below
            // 4, the response body is not decoded and no rows are added.
            if (4 <= GetSubVersionFromTool(HeaderProcessMode.fromTool))
            {
                // startIndex already points past the Response header supplied by
                // SetResponseBuffer.
                int offset = startIndex;

                // レコード内容の取得
                OptionDriverInfo unitInfo;
                object obj;
                // Reads the count block first; the count in it determines how many response
                // records follow.
                Marshaller.BytesToStruct(typeof(OptionDriverInfo), receiveBytes, startIndex, out obj);
                unitInfo = (OptionDriverInfo)obj;
                offset += Marshal.SizeOf(typeof(OptionDriverInfo));

                // 構造体リストでレスポンス情報を取得
                List<Object> responseInfo;
                // For a count of 2, this reads 2 × SizeOf(OptionDriverResponse) bytes that begin
                // right after the count block.
                int sizeData = unitInfo.optionDriverNum * Marshal.SizeOf(typeof(OptionDriverResponse));
                Marshaller.BytesToStructList(typeof(OptionDriverResponse), receiveBytes, offset, sizeData, out responseInfo);
                DataRow newRow;
                foreach (OptionDriverResponse response in responseInfo)
                {
                    // Rows are appended to TblRallevikWriteFileResInfo without clearing it first,
                    // so the table must exist and must have RALLEVIK_ID and NOT_USE_CAUSE columns.
                    newRow = TblRallevikWriteFileResInfo.NewRow();
                    newRow["RALLEVIK_ID"] = response.optionId;
                    newRow["NOT_USE_CAUSE"] = response.cause;
                    TblRallevikWriteFileResInfo.Rows.Add(newRow);
                }
            }
        }
        #region プロパティ
        /// <summary>
        /// ユニットタイムアウト状態 (D規格)
        /// </summary>
        internal bool IsUnitProcTimeout { get; set; }

        /// <summary>
        /// アクセスID (I/F ID(要求メッセージ))
        /// </summary>
        internal IfID AccessType { get; set; }

        /// <summary>
        /// ユニット確認状態 (D規格)
        /// </summary>
        internal bool IsUnitLookUp { get; set; }

        /// <summary>
        /// ユニット確認待ち時間
        /// </summary>
        internal ushort LookupWaitTime { get; set; }

        /// <summary>
        /// ユニット情報
        /// </summary>
        internal UnitAccessInfo Unit { get; set; }

        /// <summary>
        /// ヘッダ生成に使用したプロセスモード
        /// </summary>
        internal ProcessModeInfo HeaderProcessMode { get; set; }

        /// <summary>
        /// ユニットとの接続を切るかどうか
        /// </summary>
        internal bool DoDisconnect { get; set; }

        #region DB関連
        /// <summary>
        /// テーブル名
        /// </summary>
        internal string DbTableName { get; set; }
        /// <summary>
        /// プロシージャ名
        /// </summary>
        internal string DbProcedureName { get; set; }
        #endregion // DB関連

        #region テーブル情報
        /// <summary>
        /// 接続先情報テーブル
        /// </summary>
        internal DataTable TblConnectionInfo { get; set; }
        /// <summary>
        /// ユニットLOOKUP情報テーブル
        /// </summary>
        internal DataTable TblUnitLookupInfo { get; set; }
        /// <summary>
        /// ユニット・ジョブパフォーマンス情報テーブル（過去データ）
        /// </summary>
        internal DataTable TblPerformByJob1 { get; set; }
        /// <summary>
        /// ユニット・アイテムパフォーマンス情報テーブル（過去データ）
        /// </summary>
        internal DataTable TblPerformByItem1 { get; set; }
        /// <summary>
        /// ユニット・ジョブパフォーマンス情報テーブル（過去データ）
        /// </summary>
        internal DataTable TblPerformByJob2 { get; set; }
        /// <summary>
        /// ユニット・アイテムパフォーマンス情報テーブル（過去データ）
        /// </summary>
        internal DataTable TblPerformByItem2 { get; set; }
        /// <summary>
        /// DBﾊﾞｯﾌｧ残量情報テーブル
        /// </summary>
        internal DataTable TblDBBufferDiagnosis { get; set; }
        /// <summary>
        /// SD残量情報テーブル
        /// </summary>
        internal DataTable TblSDCardDiagnosis { get; set; }
        /// <summary>
        /// サーバー情報テーブル
        /// </summary>
        internal DataTable TblServerDiagnosis { get; set; }
        /// <summary>
        /// 外部機器情報テーブル
        /// </summary>
        internal DataTable TblDeviceDiagnosis { get; set; }
        /// <summary>
        /// テスト設定情報テーブル
        /// </summary>
        internal DataTable TblTestSettingInfo { get; set; }
        /// <summary>
        /// 送受信ﾊﾞｯﾌｧ情報テーブル
        /// </summary>
        internal DataTable TblTRGBufferInfo { get; set; }
        /// <summary>
        /// 機器リセット情報テーブル
        /// </summary>
        internal DataTable TblUnitDiagnosis { get; set; }
        /// <summary>
        /// ユニットイベント情報テーブル
        /// </summary>
        internal DataTable TblUnitEventInfo { get; set; }
        /// <summary>
        /// ユニット製品情報テーブル
        /// </summary>
        internal DataTable TblUnitProductInfo { get; set; }
        /// <summary>
        /// 処理経過情報
        /// </summary>
        internal DataTable TblProgressInfo { get; set; }

        #region ログ情報一時取込テーブル
        /// <summary>
        /// イベントログ情報テーブル
        /// </summary>
        internal DataTable TblEventLog { get; set; }
        /// <summary>
        /// 障害ログ情報テーブル
        /// </summary>
        internal DataTable TblFailLog { get; set; }
        /// <summary>
        /// 詳細ログ情報テーブル
        /// </summary>
        internal DataTable TblDetailLog { get; set; }
        /// <summary>
        /// DB処理ログ情報テーブル
        /// </summary>
        internal DataTable TblDBActionLog { get; set; }
        /// <summary>
        /// AP処理ログ情報テーブル
        /// </summary>
        internal DataTable TblAPActionLog { get; set; }
        /// <summary>
        /// OP処理ログ情報テーブル
        /// </summary>
        internal DataTable TblOPActionLog { get; set; }
        /// <summary>
        /// 値ﾛｸﾞ情報テーブル
        /// </summary>
        internal DataTable TblValueLog { get; set; }
        /// <summary>
        /// エラー内容情報テーブル
        /// </summary>
        internal DataTable TblUnitErrorInfo { get; set; }
        /// <summary>
        /// エラー詳細内容情報テーブル
        /// </summary>
        internal DataTable TblUnitErrorDetailInfo { get; set; }
        #endregion

        /// <summary>
        /// システムエラー情報テーブル
        /// </summary>
        internal DataTable ErrorInfo { get; set; }
        /// <summary>
        /// 通信試験外部応答情報テーブル
        /// </summary>
        internal DataTable TblCommuTestDevice { get; set; }
        /// <summary>
        /// 通信試験情報テーブル(サーバー登録結果送付依頼)
        /// </summary>
        internal DataTable TblCommuTestServer { get; set; }
        /// <summary>
        /// 通信試験結果取得テーブル
        /// </summary>
        internal DataTable TblCommuTestRes { get; set; }

        /// <summary>
        /// DB情報取得テーブル(DBサーバー情報)
        /// </summary>
        internal DataTable TblGetDBInfoServer { get; set; }
        /// <summary>
        /// DB情報取得テーブル(テーブル情報群)
        /// </summary>
        internal DataTable TblGetDBInfoDbTables { get; set; }
        /// <summary>
        /// DB情報取得テーブル(フィールド情報群)
        /// </summary>
        internal DataTable TblGetDBInfoDbFields { get; set; }
        /// <summary>
        /// DB情報取得テーブル(プロシージャ情報群)
        /// </summary>
        internal DataTable TblGetDBInfoDbProcedures { get; set; }
        /// <summary>
        /// DB情報取得テーブル(パラメータ情報群)
        /// </summary>
        internal DataTable TblGetDBInfoDbProcParams { get; set; }
        /// <summary>
        /// DB情報取得テーブル(戻り値情報群)
        /// </summary>
        internal DataTable TblGetDBInfoDbErrors { get; set; }
        #region ファームウェア情報
        /// <summary>
        /// ファームウェアバージョン情報テーブル
        /// </summary>
        internal DataTable TblFwupdateInfo { get; set; }

        /// <summary>
        /// ファームウェアアップデート操作テーブル
        /// </summary>
        internal DataTable TblFwupdateOperation { get; set; }
        #endregion
        #endregion // テーブル情報

        /// <summary>
        /// オプションドライバー 基板情報取得テーブル(オプションドライバー情報)
        /// </summary>
        internal DataTable TblRallevikInfo { get; set; }

        /// <summary>
        /// オプションドライバー 一時登録結果取得テーブル
        /// </summary>
        internal DataTable TblRallevikTempRegistResult { get; set; }

        /// <summary>
        /// オプションドライバー 書込要求情報
        /// </summary>
        internal DataTable TblRallevikWriteFileReqInfo { get; set; }

        /// <summary>
        /// オプションドライバー 書込応答情報
        /// </summary>
        internal DataTable TblRallevikWriteFileResInfo { get; set; }

        /// <summary>
        /// オプションドライバー 共通処理結果情報
        /// </summary>
        internal DataTable TblRallevikCommonResult { get; set; }

        #region 構造体
        /// <summary>
        /// ユニット接続情報
        /// </summary>
        internal UnitConnectInfo UnitConnectInfo { get; set; }
        /// <summary>
        /// ファイル読込設定情報
        /// </summary>
        internal ReadFileParameter ReadFileParameter { get; set; }
        /// <summary>
        /// ファイル書込設定情報
        /// </summary>
        internal WriteFileParameter WriteFileParameter { get; set; }
        /// <summary>
        /// ベリフィケーション設定情報
        /// </summary>
        internal VerificationInfoParameter VerificationInfoParameter { get; set; }
        /// <summary>
        /// ピーク消去設定情報
        /// </summary>
        internal PeakClearInfoParameter PeakClearInfoParameter { get; set; }
        /// <summary>
        /// DB操作設定情報
        /// </summary>
        internal DBBufferOperationParameter DBBufferOperationParameter { get; set; }
        /// <summary>
        /// イベントログ設定情報
        /// </summary>
        internal EventLogParameter EventLogParameter { get; set; }
        /// <summary>
        /// ユニット状態制御設定情報
        /// </summary>
        internal UnitUpdateParameter UnitUpdateParameter { get; set; }
        #endregion // 構造体

        /// <summary>
        /// オプションドライバ情報
        /// </summary>
        internal OptionDirverInfo RallevikInfo
        {
            // Auto-implemented getter and setter: the value is stored and returned as assigned,
            // with no check on set.
            get;
            set;
        }
        #endregion
    }
}
