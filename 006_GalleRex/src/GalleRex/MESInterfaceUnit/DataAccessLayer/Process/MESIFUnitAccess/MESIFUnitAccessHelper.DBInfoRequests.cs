/*
 * Builds binary request messages for a connected unit and turns unit responses into DataTable
 * rows. It covers a connection test to a device, a connection test to a database server, and
 * requests for database table, field, procedure and procedure-parameter information. Each request
 * builder reads the first row of a shared DataTable and fills a marshalable body. It marshals that
 * body to bytes, then builds a header from the body length and returns the header bytes followed
 * by the body bytes. The Set* parsers cut a response into fixed-size structs and append one row
 * per struct. A separate map ties each interface ID to the method that fills its response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Runtime.InteropServices;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using static GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess.Parser;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;
using Devices = GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess.Parser.ToUnit.Devices;
using Servers = GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess.Parser.ToUnit.Servers;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// MESIFUnitAccess処理補助クラス
    /// </summary>
    internal partial class MESIFUnitAccessHelper
    {
        #region public/internalメソッド

        /// <summary>
        /// 応答メッセージクラス生成＋メソッドセット
        /// </summary>
        private Dictionary<IfID, DelegateSetResponse> InitializeSetResponse()
        {
            // Maps each interface ID to the method that fills its response message; the collection
            // initializer throws ArgumentException if an ID is listed twice. Several IDs share one
            // handler: both verification IDs use SetVerificationInfoRes, and the six READ_*_READY
            // style IDs (tool project, one-shot log, error log, event log, display info, fail log)
            // all use SetReadFileRes. The connection-test and DB-information requests built below
            // have no entry here.
            Dictionary<IfID, DelegateSetResponse> dic = new Dictionary<IfID, DelegateSetResponse>{
            { IfID.UNIT_ACCESS_START, new DelegateSetResponse(SetAuthenticationRes) },
            { IfID.VERIFY_FOR_CONNECT, new DelegateSetResponse(SetVerificationInfoRes) },
            { IfID.VERIFY_PROJECT_DO, new DelegateSetResponse(SetVerificationInfoRes) },
            { IfID.GET_UNIT_DIAGNOSIS, new DelegateSetResponse(SetUnitDiagnosisRes) },
            { IfID.GET_UPDATE_STATUS, new DelegateSetResponse(SetUnitUpdateStatusRes) },
            { IfID.GET_SERVER_DIAGNOSIS, new DelegateSetResponse(SetServerDiagnosisRes) },
            { IfID.GET_DEVICE_DIAGNOSIS, new DelegateSetResponse(SetDeviceDiagnosisRes) },
            { IfID.GET_DBBUF_DIAGNOSIS, new DelegateSetResponse(SetDBBffuerDiagnosisRes) },
            { IfID.GET_SDCARD_DIAGNOSIS, new DelegateSetResponse(SetSDCardDiagnosisRes) },
            { IfID.GET_SERVER_PERFORMANCE, new DelegateSetResponse(SetServerAccessTimeInfoRes) },
            { IfID.GET_DEVICE_PERFORMANCE, new DelegateSetResponse(SetDeviceAccessTimeInfoRes) },
            { IfID.GET_TRIG_PERFORMANCE, new DelegateSetResponse(SetTRGBufferInfoRes) },
            { IfID.GET_TEST_SETTING, new DelegateSetResponse(SetTestSettingRes) },
            { IfID.WRITE_ONESHOT_PROJ_READY, new DelegateSetResponse(SetOneshotPrepareRes) },
            { IfID.READ_TOOL_PROJ_READY, new DelegateSetResponse(SetReadFileRes) },
            { IfID.READ_ONESHOT_LOG_READY, new DelegateSetResponse(SetReadFileRes) },
            { IfID.READ_ERROR_LOG_READY, new DelegateSetResponse(SetReadFileRes) },
            { IfID.READ_EVENT_LOG_READY, new DelegateSetResponse(SetReadFileRes) },
            { IfID.READ_DISPINFO_READY, new DelegateSetResponse(SetReadFileRes) },
            { IfID.FWUPDATE_INFO, new DelegateSetResponse(SetFWUpdateInfoRes) },
            { IfID.READ_FAIL_LOG_READY, new DelegateSetResponse(SetReadFileRes) },
            { IfID.RALLEVIK_GETINFO, new DelegateSetResponse(SetRALLEVIKInfoRes) },
            { IfID.RALLEVIK_GETTIME, new DelegateSetResponse(SetUnitTimeRes) },
			{ IfID.WRITE_ALL_PROJ_READY, new DelegateSetResponse(SetWriteFileRes) }
                };
            // Each call builds and returns a new dictionary, so callers do not share one instance.
            return dic;
        }

        /// <summary>
        /// 接続確認テスト（対象デバイス）メッセージ作成
        /// </summary>
        /// <param name="mode">処理情報</param>
        /// <returns>リクエストメッセージ</returns>
        private byte[] GetCommuTestDeviceReq(ProcessModeInfo mode)
        {
            // Only the first row is used; an empty table makes the Rows indexer throw
            // IndexOutOfRangeException before any bytes are built.
            DataRow row = TblCommuTestDevice.Rows[0];

            byte[] bodyBuf;
            GetCommuTestDeviceRequest body;
            body = new GetCommuTestDeviceRequest();
            // Every stored code is read as ushort through Field<T>, which throws
            // InvalidCastException if the column holds DBNull or another type. Each code is then
            // translated through the Devices lookups before it goes into the message.
            body.deviceType = Devices.Device_Type(row.Field<ushort>("DEV_TYP_CD"));
            body.multiCPU = Devices.Multi_CPU[row.Field<ushort>("MLT_CPU_CD")];
            body.singleNetwork = Devices.Single_Network[row.Field<ushort>("SNGL_NET_FG")];
            // The route fields are filled only when the translated single-network value is 1.
            // Otherwise they keep the defaults they got when the body was created.
            if (1 == body.singleNetwork)
            {
                body.srcUnitType = Devices.Network_Type[row.Field<ushort>("SRC_UNT_TYP")];
                body.srcIOAddress = row.Field<ushort>("SRC_IO_ADDR");
                body.viaSetting = Devices.Via_Setting[row.Field<ushort>("SRC_RT_CD")];
                // The casts to byte keep only the low 8 bits of the stored ushort, so a stored
                // value of 300 (0x12C) is sent as 44 (0x2C).
                body.srcStationNum = (byte)row.Field<ushort>("SRC_STTN_NM");
                body.viaIPAddress = ToUnit.IPStringToBit(row["RT_IP_ADDR"].ToString());
                body.dstUnitType = Devices.Network_Type[row.Field<ushort>("DST_UNT_TYP")];
                body.viaStationNum = (byte)row.Field<ushort>("RT_STTN_NO");
                body.viaNetworkNum = (byte)row.Field<ushort>("RT_NET_NO");
                body.viaUnitType = Devices.Network_Type[row.Field<ushort>("RT_UNT_TYP")];
                body.dstIPAddress = ToUnit.IPStringToBit(row["DST_IP_ADDR"].ToString());
                body.dstNetworkNum = (byte)row.Field<ushort>("DST_NET_NO");
                body.dstStationNum = (byte)row.Field<ushort>("DST_STTN_NO");
                body.diffNetwork = Devices.Diff_Network[row.Field<ushort>("DF_NET_FG")];
                // The second-network block is nested inside the single-network block, so it is
                // written only when both translated flags equal 1.
                if (1 == body.diffNetwork)
                {
                    body.diffSrcUnitType = Devices.Network_Type[row.Field<ushort>("DF_UNT_TYP")];
                    body.diffSrcIOAddress = row.Field<ushort>("DF_SRC_IP_ADDR");
                    // The destination unit type for the second network is always sent as 0; no
                    // column is read for it.
                    body.diffDstUnitType = 0;
                    body.diffDstNetworkNum = (byte)row.Field<ushort>("DF_DST_NET_NO");
                    body.diffDstStationNum = (byte)row.Field<ushort>("DF_DST_STTN_NO");
                }
            }
            // The body is marshaled first because its byte length is needed to build the header.
            Marshaller.StructToBytes(body.GetType(), body, out bodyBuf);

            byte[] headerBuf;
            // MakeRequestHeader receives the body length so the header can describe the bytes that
            // follow it.
            Request header = MakeRequestHeader(mode, (uint)bodyBuf.Length);
            Marshaller.StructToBytes(header.GetType(), header, out headerBuf);

            // The header bytes come first and the body bytes follow, giving one contiguous request
            // array.
            byte[] requestBytes = headerBuf.Concat(bodyBuf).ToArray();
            return requestBytes;
        }

        /// <summary>
        /// 接続確認テスト（接続先DB）メッセージ作成
        /// </summary>
        /// <param name="mode">処理情報</param>
        /// <returns>リクエストメッセージ</returns>
        private byte[] GetCommuTestServerReq(ProcessModeInfo mode)
        {
            // This builder reads the connection-test server table, while the DB-information
            // builders below read TblGetDBInfoServer.
            DataRow row = TblCommuTestServer.Rows[0];

            byte[] bodyBuf;
            // The message layout depends on the sub-version derived from mode.fromTool. At 4 or
            // above the SubVer4 body is used, which also carries accessType and DBtimeout. Below
            // 4, for example 3, the older body without those two fields is sent.
            if (4 <= GetSubVersionFromTool(mode.fromTool))
            {
                GetCommuTestServerRequest_SubVer4 body = new GetCommuTestServerRequest_SubVer4();
                body.IPAddress = ToUnit.IPStringToBit(row["IP_ADDR"].ToString());
                body.serverType = Servers.Service_Type[row.Field<ushort>("SRV_TYP_CD")];
                body.accessType = Servers.Access_Type[row.Field<ushort>("ACS_TYP_CD")];
                // The server timeout is truncated to one byte, while DBtimeout keeps the full
                // ushort value.
                body.timeout = (byte)row.Field<ushort>("TMOUT");
                body.DBtimeout = row.Field<ushort>("DB_TMOUT");
                body.port = row.Field<ushort>("PRT_NO");
                // Unlike the other codes, the database type code is read as decimal, so the column
                // must hold decimal values or Field<decimal> throws.
                body.DBType = Servers.Database_Type[row.Field<decimal>("DB_TYP_CD")];
                string name = row["USR_NM"].ToString() + '\0'; // The null terminator must be appended before converting to Base64
                DataConverter.Base64Utf16(name, out body.userName, 88);
                string passwd = row["PSW"].ToString() + '\0'; // The null terminator must be appended before converting to Base64
                DataConverter.Base64Utf16(passwd, out body.password, 88);
                string source = row["DT_SRC_NM"].ToString() + '\0';	// The null terminator must be appended
                // Encoding.Unicode writes 2 bytes per character, so this 66-byte buffer holds 33
                // UTF-16 units including the terminator. For example, "DSN" plus '\0' fills 8
                // bytes and the remaining 58 stay zero. A source name of 33 or more characters
                // produces more than 66 bytes, and CopyTo throws ArgumentException.
                body.dataSourceName = new byte[66];
                System.Text.Encoding.Unicode.GetBytes(source).CopyTo(body.dataSourceName, 0);
                Marshaller.StructToBytes(body.GetType(), body, out bodyBuf);
            }
            else
            {
                // Older layout: same row, same string handling, but accessType and DBtimeout are
                // not set or sent.
                GetCommuTestServerRequest body = new GetCommuTestServerRequest();
                body.IPAddress = ToUnit.IPStringToBit(row["IP_ADDR"].ToString());
                body.serverType = Servers.Service_Type[row.Field<ushort>("SRV_TYP_CD")];
                body.timeout = (byte)row.Field<ushort>("TMOUT");
                body.port = row.Field<ushort>("PRT_NO");
                body.DBType = Servers.Database_Type[row.Field<decimal>("DB_TYP_CD")];
                string name = row["USR_NM"].ToString() + '\0'; // The null terminator must be appended before converting to Base64
                DataConverter.Base64Utf16(name, out body.userName, 88);
                string passwd = row["PSW"].ToString() + '\0'; // The null terminator must be appended before converting to Base64
                DataConverter.Base64Utf16(passwd, out body.password, 88);
                string source = row["DT_SRC_NM"].ToString() + '\0';	// The null terminator must be appended
                body.dataSourceName = new byte[66];
                System.Text.Encoding.Unicode.GetBytes(source).CopyTo(body.dataSourceName, 0);
                Marshaller.StructToBytes(body.GetType(), body, out bodyBuf);
            }

            byte[] headerBuf;
            Request header = MakeRequestHeader(mode, (uint)bodyBuf.Length);
            Marshaller.StructToBytes(header.GetType(), header, out headerBuf);

            byte[] requestBytes = headerBuf.Concat(bodyBuf).ToArray();
            return requestBytes;
        }
        
        /// <summary>
        /// DB情報取得 テーブル名（ヘッダ部）メッセージ作成
        /// </summary>
        /// <param name="mode">処理情報</param>
        /// <returns>リクエストメッセージ</returns>
        private byte[] GetDBTableInfoReq(ProcessModeInfo mode)
        {
            // Table-name requests read their connection settings from the first row of
            // TblGetDBInfoServer. The field, procedure and procedure-parameter requests below read
            // the same row.
            DataRow row = TblGetDBInfoServer.Rows[0];

            byte[] bodyBuf;
            GetDBTableInfoRequest body;
            body = new GetDBTableInfoRequest();
            body.IPAddress = ToUnit.IPStringToBit(row["IP_ADDR"].ToString());
            body.serverType = Servers.Service_Type[row.Field<ushort>("SRV_TYP_CD")];
            body.accessType = Servers.Access_Type[row.Field<ushort>("ACS_TYP_CD")];
            body.timeout = (byte)row.Field<ushort>("TMOUT");
            body.DBtimeout = row.Field<ushort>("DB_TMOUT");
            body.port = row.Field<ushort>("PRT_NO");
            body.DBType = Servers.Database_Type[row.Field<decimal>("DB_TYP_CD")];
            string name = row["USR_NM"].ToString() + '\0'; // The null terminator must be appended before converting to Base64
            DataConverter.Base64Utf16(name, out body.userName, 88);
            string passwd = row["PSW"].ToString() + '\0'; // The null terminator must be appended before converting to Base64
            DataConverter.Base64Utf16(passwd, out body.password, 88);
            string source = row["DT_SRC_NM"].ToString() + '\0';	// The null terminator must be appended
            body.dataSourceName = new byte[66];
            System.Text.Encoding.Unicode.GetBytes(source).CopyTo(body.dataSourceName, 0);
            // The body is marshaled here, and the header built below is sized from it, in the same
            // order as the other builders.
            Marshaller.StructToBytes(body.GetType(), body, out bodyBuf);

            byte[] headerBuf;
            Request header = MakeRequestHeader(mode, (uint)bodyBuf.Length);
            Marshaller.StructToBytes(header.GetType(), header, out headerBuf);

            byte[] requestBytes = headerBuf.Concat(bodyBuf).ToArray();
            return requestBytes;
        }

        /// <summary>
        /// DB情報取得 テーブル名（情報部）メッセージセット
        /// </summary>
        /// <param name="receiveBytes">応答メッセージ</param>
        /// <param name="startIndex">開始位置</param>
        /// <param name="numberOfTableName">テーブル名の個数</param>
        internal void SetDBTableInfo(byte[] receiveBytes, int startIndex, int numberOfTableName)
        {
            // The slice length is the count times the marshaled size of one DBTableName, so 3
            // names occupy 3 × Marshal.SizeOf(DBTableName) bytes starting at startIndex. The
            // caller supplies both the offset and the count from the response.
            int targetBytesLength = numberOfTableName * Marshal.SizeOf(typeof(DBTableName));

            List<object> tableNameList;
            // The bytes from startIndex onward are cut into consecutive DBTableName structs,
            // returned as a list of objects.
            Marshaller.BytesToStructList(typeof(DBTableName), receiveBytes, startIndex, targetBytesLength, out tableNameList);

            DataRow newRow;
            // The foreach casts each object back to DBTableName; an element of another type would
            // throw InvalidCastException.
            foreach (DBTableName tableName in tableNameList)
            {
                // Each row is created from the table's own schema and appended. Existing rows are
                // not cleared, so repeated calls keep adding to TblGetDBInfoDbTables.
                newRow = TblGetDBInfoDbTables.NewRow();
                // The fixed-size name field is converted to a string by DataConverter.GetUnicode
                // before it is stored in DB_TBL_NM.
                newRow.SetField<string>("DB_TBL_NM", DataConverter.GetUnicode(tableName.name));

                TblGetDBInfoDbTables.Rows.Add(newRow);
            }
        }


        /// <summary>
        /// DB情報取得 フィールド情報（ヘッダ部）メッセージ作成
        /// </summary>
        /// <param name="mode">処理情報</param>
        /// <returns>リクエストメッセージ</returns>
        private byte[] GetDBFieldInfoReq(ProcessModeInfo mode)
        {
            // The connection part of this body is filled the same way as GetDBTableInfoReq; only
            // the table name added below differs.
            DataRow row = TblGetDBInfoServer.Rows[0];

            byte[] bodyBuf;
            GetDBFieldInfoRequest body;
            body = new GetDBFieldInfoRequest();
            body.IPAddress = ToUnit.IPStringToBit(row["IP_ADDR"].ToString());
            body.serverType = Servers.Service_Type[row.Field<ushort>("SRV_TYP_CD")];
            body.accessType = Servers.Access_Type[row.Field<ushort>("ACS_TYP_CD")];
            body.timeout = (byte)row.Field<ushort>("TMOUT");
            body.DBtimeout = row.Field<ushort>("DB_TMOUT");
            body.port = row.Field<ushort>("PRT_NO");
            body.DBType = Servers.Database_Type[row.Field<decimal>("DB_TYP_CD")];
            string name = row["USR_NM"].ToString() + '\0'; // The null terminator must be appended before converting to Base64
            DataConverter.Base64Utf16(name, out body.userName, 88);
            string passwd = row["PSW"].ToString() + '\0'; // The null terminator must be appended before converting to Base64
            DataConverter.Base64Utf16(passwd, out body.password, 88);
            string source = row["DT_SRC_NM"].ToString() + '\0';	// The null terminator must be appended
            body.dataSourceName = new byte[66];
            System.Text.Encoding.Unicode.GetBytes(source).CopyTo(body.dataSourceName, 0);

            // DbTableName must be set on this helper before the call; Encoding.GetBytes throws
            // ArgumentNullException for a null string.
            string tName = this.DbTableName;
            body.DBTableName = new byte[66];
            // No terminator is appended to the table name. A name shorter than 33 characters is
            // followed by the buffer's zero bytes. A name of exactly 33 characters fills all 66
            // bytes, and a longer one makes CopyTo throw.
            System.Text.Encoding.Unicode.GetBytes(tName).CopyTo(body.DBTableName, 0);

            Marshaller.StructToBytes(body.GetType(), body, out bodyBuf);

            byte[] headerBuf;
            Request header = MakeRequestHeader(mode, (uint)bodyBuf.Length);
            Marshaller.StructToBytes(header.GetType(), header, out headerBuf);

            byte[] requestBytes = headerBuf.Concat(bodyBuf).ToArray();
            return requestBytes;
        }

        /// <summary>
        /// DB情報取得 フィールド情報（情報部）メッセージセット
        /// </summary>
        /// <param name="receiveBytes">応答メッセージ</param>
        /// <param name="startIndex">開始位置</param>
        /// <param name="numberOfFieldInfo">フィールド情報の個数</param>
        internal void SetDBFieldInfo(byte[] receiveBytes, int startIndex, int numberOfFieldInfo)
        {
            // The slice size is the field count times the marshaled size of one DBFieldInfo. Each
            // element yields one row.
            int targetBytesLength = numberOfFieldInfo * Marshal.SizeOf(typeof(DBFieldInfo));

            List<object> fieldInfoList;
            Marshaller.BytesToStructList(typeof(DBFieldInfo), receiveBytes, startIndex, targetBytesLength, out fieldInfoList);

            DataRow newRow;
            foreach (DBFieldInfo fieldInfo in fieldInfoList)
            {
                newRow = TblGetDBInfoDbFields.NewRow();
                // Each field row stores the decoded name and the raw data-type byte exactly as
                // received; the byte is not translated.
                newRow.SetField<string>("DB_FLD_NM", DataConverter.GetUnicode(fieldInfo.name));
                newRow.SetField<byte>("DB_FIELD_DATA_TYPE", fieldInfo.dataType);

                // Rows are appended to TblGetDBInfoDbFields without clearing earlier ones.
                TblGetDBInfoDbFields.Rows.Add(newRow);
            }
        }


        /// <summary>
        /// DB情報取得 プロシージャ名（ヘッダ部）メッセージ作成
        /// </summary>
        /// <param name="mode">処理情報</param>
        /// <returns>リクエストメッセージ</returns>
        private byte[] GetDBProcedureInfoReq(ProcessModeInfo mode)
        {
            // The procedure-list request carries only the shared connection settings, with no
            // table or procedure name.
            DataRow row = TblGetDBInfoServer.Rows[0];

            byte[] bodyBuf;
            GetDBProcedureInfoRequest body;
            body = new GetDBProcedureInfoRequest();
            body.IPAddress = ToUnit.IPStringToBit(row["IP_ADDR"].ToString());
            body.serverType = Servers.Service_Type[row.Field<ushort>("SRV_TYP_CD")];
            body.accessType = Servers.Access_Type[row.Field<ushort>("ACS_TYP_CD")];
            body.timeout = (byte)row.Field<ushort>("TMOUT");
            body.DBtimeout = row.Field<ushort>("DB_TMOUT");
            body.port = row.Field<ushort>("PRT_NO");
            body.DBType = Servers.Database_Type[row.Field<decimal>("DB_TYP_CD")];
            string name = row["USR_NM"].ToString() + '\0'; // The null terminator must be appended before converting to Base64
            DataConverter.Base64Utf16(name, out body.userName, 88);
            string passwd = row["PSW"].ToString() + '\0'; // The null terminator must be appended before converting to Base64
            DataConverter.Base64Utf16(passwd, out body.password, 88);
            string source = row["DT_SRC_NM"].ToString() + '\0';	// The null terminator must be appended
            body.dataSourceName = new byte[66];
            System.Text.Encoding.Unicode.GetBytes(source).CopyTo(body.dataSourceName, 0);
            Marshaller.StructToBytes(body.GetType(), body, out bodyBuf);

            byte[] headerBuf;
            Request header = MakeRequestHeader(mode, (uint)bodyBuf.Length);
            Marshaller.StructToBytes(header.GetType(), header, out headerBuf);

            byte[] requestBytes = headerBuf.Concat(bodyBuf).ToArray();
            return requestBytes;
        }

        /// <summary>
        /// DB情報取得 プロシージャ名（情報部）メッセージセット
        /// </summary>
        /// <param name="receiveBytes">応答メッセージ</param>
        /// <param name="startIndex">開始位置</param>
        /// <param name="numberOfProcedureName">プロシージャ名の個数</param>
        internal void SetDBProcedureInfo(byte[] receiveBytes, int startIndex, int numberOfProcedureName)
        {
            // The slice size is the procedure count times the marshaled size of one
            // DBProcedureName, read from startIndex.
            int targetBytesLength = numberOfProcedureName * Marshal.SizeOf(typeof(DBProcedureName));

            List<object> procedureNameList;
            Marshaller.BytesToStructList(typeof(DBProcedureName), receiveBytes, startIndex, targetBytesLength, out procedureNameList);

            DataRow newRow;
            foreach (DBProcedureName procedureName in procedureNameList)
            {
                newRow = TblGetDBInfoDbProcedures.NewRow();
                // Each procedure row stores the name decoded by DataConverter.GetUnicode in
                // DB_PROC_NAME.
                newRow.SetField<string>("DB_PROC_NAME", DataConverter.GetUnicode(procedureName.name));

                // Rows accumulate in TblGetDBInfoDbProcedures across calls; nothing here removes
                // earlier rows.
                TblGetDBInfoDbProcedures.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// DB情報取得 プロシージャパラメータ情報（ヘッダ部）メッセージ作成
        /// </summary>
        /// <param name="mode">処理情報</param>
        /// <returns>リクエストメッセージ</returns>
        private byte[] GetDBProcParamInfoReq(ProcessModeInfo mode)
        {
            // The procedure-parameter request reuses the shared server row and adds the procedure
            // chosen in DbProcedureName.
            DataRow row = TblGetDBInfoServer.Rows[0];

            byte[] bodyBuf;
            GetDBProcParamInfoRequest body;
            body = new GetDBProcParamInfoRequest();
            body.IPAddress = ToUnit.IPStringToBit(row["IP_ADDR"].ToString());
            body.serverType = Servers.Service_Type[row.Field<ushort>("SRV_TYP_CD")];
            body.accessType = Servers.Access_Type[row.Field<ushort>("ACS_TYP_CD")];
            body.timeout = (byte)row.Field<ushort>("TMOUT");
            body.DBtimeout = row.Field<ushort>("DB_TMOUT");
            body.port = row.Field<ushort>("PRT_NO");
            body.DBType = Servers.Database_Type[row.Field<decimal>("DB_TYP_CD")];
            string name = row["USR_NM"].ToString() + '\0'; // The null terminator must be appended before converting to Base64
            DataConverter.Base64Utf16(name, out body.userName, 88);
            string passwd = row["PSW"].ToString() + '\0'; // The null terminator must be appended before converting to Base64
            DataConverter.Base64Utf16(passwd, out body.password, 88);
            string source = row["DT_SRC_NM"].ToString() + '\0';	// The null terminator must be appended
            body.dataSourceName = new byte[66];
            System.Text.Encoding.Unicode.GetBytes(source).CopyTo(body.dataSourceName, 0);

            // DbProcedureName must be set before this builder runs. A null value makes GetBytes
            // throw ArgumentNullException.
            string pName = this.DbProcedureName;
            body.DBProcedureName = new byte[66];
            // As with the table name, no terminator is appended. The 66-byte buffer takes at most
            // 33 characters, and its trailing zero bytes end shorter names.
            System.Text.Encoding.Unicode.GetBytes(pName).CopyTo(body.DBProcedureName, 0);

            Marshaller.StructToBytes(body.GetType(), body, out bodyBuf);

            byte[] headerBuf;
            Request header = MakeRequestHeader(mode, (uint)bodyBuf.Length);
            Marshaller.StructToBytes(header.GetType(), header, out headerBuf);

            // As in every builder here, the returned array is the header bytes immediately
            // followed by the marshaled body.
            byte[] requestBytes = headerBuf.Concat(bodyBuf).ToArray();
            return requestBytes;
        }

        #endregion
    }
}
