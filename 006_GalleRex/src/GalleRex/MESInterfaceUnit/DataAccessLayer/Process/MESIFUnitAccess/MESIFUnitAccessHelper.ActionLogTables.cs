/*
 * Decodes action-log records and related unit data from a received byte buffer into the helper's
 * DataTables (DB, AP and OP action logs, value log, unit lookup and unit error tables). It also
 * defines connection equality and builds the map from interface ID to request-builder delegate.
 * The parsers share one `ref int dataOffset` cursor. Each reads its fields in wire order and
 * leaves the cursor just past what it consumed, so they must be called in the same order the
 * record's parts appear in the buffer. Variable-length text is read as a ushort byte count
 * followed by that many bytes, and `CheckLength` bounds-checks the count before each read.
 */
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// Helper class for MESIF unit access
    /// </summary>
    internal partial class MESIFUnitAccessHelper
    {
        #region Method from UnitController

        /// <summary>
        /// Set B.D Action table data
        /// </summary>
        /// <param name="receiveBytes">Receive data</param>
        /// <param name="dataOffset">Data offset</param>
        /// <param name="logTypeID">Log type id</param>
        /// <param name="actionLogID">Action log id</param>
        /// <param name="actionResult">Action result</param>
        private void SetTblDBActionLog(
            byte[] receiveBytes,
            ref int dataOffset,
            ushort logTypeID,
            int actionLogID,
            byte actionResult
            )
        {
            // Zero counts are the defaults for log types 19 and 35, which carry no detail block,
            // so their REQUEST/TARGET/GET columns become "0".
            DetailLogDBComActionInfo detailInfo = new DetailLogDBComActionInfo() { numberOfRequest = 0, numberOfTarget = 0, numberOfGet = 0 };

            // For every other log type, a fixed-size detail struct sits at the cursor and is read
            // before the value blocks.
            if (19 != logTypeID && 35 != logTypeID)
            {
                // Detail Info
                object detailInfoStruct;
                // The struct is unmarshalled from the bytes at the current offset; the cursor then
                // advances by its marshalled size so the next read starts right after it.
                Marshaller.BytesToStruct(typeof(DetailLogDBComActionInfo), receiveBytes, dataOffset, out detailInfoStruct);
                detailInfo = (DetailLogDBComActionInfo)detailInfoStruct;

                dataOffset += Marshal.SizeOf(typeof(DetailLogDBComActionInfo));
            }

            byte[] valueTypes;

            // Picks which value blocks follow and in what order. Most types send type 1 then type
            // 2, 18 and 34 send type 2 first, and 22 and 36 send only type 1. For example,
            // logTypeID 34 reads the type 2 count and entries before the type 1 ones.
            if (18 != logTypeID
                && 34 != logTypeID
                && 22 != logTypeID
                && 36 != logTypeID)
            {
                valueTypes = new byte[] { 1, 2 };
            }
            else if (18 == logTypeID || 34 == logTypeID)
            {
                valueTypes = new byte[] { 2, 1 };
            }
            else
            {
                valueTypes = new byte[] { 1 };
            }

            // The row below reads keys 1 and 2. Every branch supplies both: {1,2} and {2,1}
            // directly, and {1} only for types 22/36, whose SQL branch adds key 2. Adding either
            // key twice would throw.
            Dictionary<byte, ushort> valueCounts = new Dictionary<byte, ushort>();

            // Valiable information
            foreach (byte type in valueTypes)
            {
                // Each block starts with a ushort entry count. SetValues then consumes exactly
                // that many entries and moves the cursor past them.
                ushort valueCount = BitConverter.ToUInt16(receiveBytes, dataOffset);
                dataOffset += Marshal.SizeOf(typeof(ushort));
                valueCounts.Add(type, valueCount);

                // Value
                SetValues(receiveBytes, ref dataOffset, TblValueLog, actionLogID, type, valueCount);
            }

            string sqlCode = string.Empty;

            // SQL
            if (22 == logTypeID || 36 == logTypeID)
            {
                // For types 22 and 36 the SQL text follows the value block. These types have no
                // WHERE values, so a count of 0 is recorded under key 2.
                SetSQLs(receiveBytes, ref dataOffset, out sqlCode);
                valueCounts.Add(2, 0);
            }

            string dbErrNo = string.Empty;
            string dbErrMsg = string.Empty;

            // Types 33–36 carry an error number and message only when actionResult is 0. Otherwise
            // nothing more is read and both error columns stay empty strings.
            if (33 == logTypeID
                || 34 == logTypeID
                || 35 == logTypeID
                || 36 == logTypeID)
            {
                if (actionResult == 0)
                {
                    // DB error number
                    int dbErrNum = 0;
                    dbErrNum = BitConverter.ToInt32(receiveBytes, dataOffset);
                    dataOffset += Marshal.SizeOf(typeof(int));
                    // Formatted as eight upper-case hex digits, e.g. 255 becomes "0x000000FF" and
                    // -1 becomes "0xFFFFFFFF".
                    dbErrNo = "0x" + dbErrNum.ToString("X8", CultureInfo.InvariantCulture);

                    // DB error message
                    ushort dbErrLength = 0;
                    // The message length is a byte count. It is checked against the remaining
                    // buffer before decoding, and the cursor then moves by that many bytes.
                    dbErrLength = BitConverter.ToUInt16(receiveBytes, dataOffset);
                    dataOffset += Marshal.SizeOf(typeof(ushort));
                    CheckLength(receiveBytes, dataOffset, dbErrLength);
                    dbErrMsg = DataConverter.GetUnicode(receiveBytes, dataOffset, dbErrLength);
                    dataOffset += dbErrLength;
                }
            }

            // The detail counts are stored as invariant-culture strings, while VALUE_NUM and
            // WHERE_NUM take the raw ushort counts.
            DataRow dr = TblDBActionLog.NewRow();
            dr["ID"] = actionLogID;

            // request
            dr["REQUEST_RCD_NUM"] = detailInfo.numberOfRequest.ToString(CultureInfo.InvariantCulture);
            // target
            dr["TARGET_RCD_NUM"] = detailInfo.numberOfTarget.ToString(CultureInfo.InvariantCulture);
            // result
            dr["GET_RCD_NUM"] = detailInfo.numberOfGet.ToString(CultureInfo.InvariantCulture);

            // value
            dr["VALUE_NUM"] = valueCounts[1];
            // select
            dr["WHERE_NUM"] = valueCounts[2];

            // sql
            dr["SQLCODE"] = sqlCode;

            // DB error
            dr["DB_ERR_NO"] = dbErrNo;
            dr["DB_ERR_MSG"] = dbErrMsg;

            TblDBActionLog.Rows.Add(dr);
        }

        /// <summary>
        /// Set AP Action table data
        /// </summary>
        /// <param name="receiveBytes">Receive data</param>
        /// <param name="dataOffset">Data offset</param>
        /// <param name="actionLogID">Action log id</param>
        private void SetTblAPActionLog(byte[] receiveBytes, ref int dataOffset, int actionLogID)
        {
            // Reads three length-prefixed strings in enum order, starting at ParamType.Return and
            // stopping once the enum's integer value reaches 3. The row below indexes Return,
            // Compare and Command, so those keys must be among the visited values or the lookup
            // throws.
            Dictionary<ParamType, string> paramList = new Dictionary<ParamType, string>();

            for (ParamType type = ParamType.Return;
                (int)type < 3;
                type++)
            {
                ushort length = 0;
                // Each string is a ushort byte length then that many bytes. A length of 6 consumes
                // 2 + 6 = 8 bytes of the buffer.
                length = BitConverter.ToUInt16(receiveBytes, dataOffset);
                dataOffset += Marshal.SizeOf(typeof(ushort));
                CheckLength(receiveBytes, dataOffset, length);
                string param = DataConverter.GetUnicode(receiveBytes, dataOffset, length);
                dataOffset += length;
                paramList.Add(type, param);
            }

            // One AP row per call, keyed by the action log ID the caller supplies.
            DataRow dr = TblAPActionLog.NewRow();
            dr["ID"] = actionLogID;
            dr["RETURN"] = paramList[ParamType.Return];
            dr["COMPARE"] = paramList[ParamType.Compare];
            dr["COMMAND"] = paramList[ParamType.Command];

            TblAPActionLog.Rows.Add(dr);
        }

        /// <summary>
        /// Set OP Action table data
        /// </summary>
        /// <param name="receiveBytes">Receive data</param>
        /// <param name="dataOffset">Data offset</param>
        /// <param name="actionLogID">Action log id</param>
        private void SetTblOPActionLog(
            byte[] receiveBytes,
            ref int dataOffset,
            int actionLogID)
        {
            // option num
            ushort optionNum = BitConverter.ToUInt16(receiveBytes, dataOffset);
            // The ushort option count is read first. A count of 0 writes no value rows but still
            // writes the OP row with OP_NUM 0.
            dataOffset += Marshal.SizeOf(typeof(ushort));
            // Each option is a ushort ID followed by three length-prefixed strings. With optionNum
            // 2 the loop writes 6 value-log rows.
            for (int i = 0; i < optionNum; i++)
            {
                // optionID
                ushort optionID = BitConverter.ToUInt16(receiveBytes, dataOffset);
                dataOffset += Marshal.SizeOf(typeof(ushort));

                // The three strings of an option are tagged with value types 16, 17 and 18 in the
                // order they appear on the wire.
                byte[] param = new byte[] { 16, 17, 18 };

                foreach (byte type in param)
                {
                    ushort length = 0;
                    length = BitConverter.ToUInt16(receiveBytes, dataOffset);
                    dataOffset += Marshal.SizeOf(typeof(ushort));
                    CheckLength(receiveBytes, dataOffset, length);
                    string value = DataConverter.GetUnicode(receiveBytes, dataOffset, length);
                    dataOffset += length;

                    // Each string becomes its own value-log row, linked back to the action log
                    // through ACTION_LOG_ID and to the option through VALUE_ID.
                    DataRow dr = TblValueLog.NewRow();
                    dr["ACTION_LOG_ID"] = actionLogID;
                    dr["VALUE_TYPE"] = type;
                    dr["VALUE_ID"] = optionID;
                    dr["VALUE"] = value;
                    TblValueLog.Rows.Add(dr);
                }
            }

            // The summary OP row is added only after all option entries have been parsed. A bounds
            // failure part-way leaves the earlier value rows in TblValueLog but adds no OP row.
            DataRow dataRow = TblOPActionLog.NewRow();
            dataRow["ID"] = actionLogID;
            dataRow["OP_NUM"] = optionNum;

            TblOPActionLog.Rows.Add(dataRow);
        }

        /// <summary>
        /// Adding value
        /// </summary>
        /// <param name="receiveBytes">Receive data</param>
        /// <param name="dataOffset">Data offset</param>
        /// <param name="dt">Datatable</param>
        /// <param name="actionLogID">Action log id</param>
        /// <param name="valueType">Vale type</param>
        /// <param name="valueCount">Value count</param>
        internal void SetValues(
            byte[] receiveBytes,
            ref int dataOffset,
            DataTable dt,
            int actionLogID,
            ushort valueType,
            ushort valueCount)
        {
            // Each entry is a ushort value ID, a ushort byte length, then the value bytes. A
            // valueCount of 0 reads nothing and leaves the cursor unchanged.
            for (int i = 0; i < valueCount; i++)
            {
                ushort valueID = BitConverter.ToUInt16(receiveBytes, dataOffset);
                dataOffset += Marshal.SizeOf(typeof(ushort));

                // Value ID 0xA161 switches the type to 3. Because valueType is not reset, that
                // entry and every later entry in this call are stored as type 3. For example, IDs
                // 5, 0xA161, 7 with incoming type 2 are stored as 2, 3, 3.
                if (0x0000A161 == valueID)
                {
                    // change index value type
                    valueType = 3;
                }

                // length
                ushort length = BitConverter.ToUInt16(receiveBytes, dataOffset);
                dataOffset += Marshal.SizeOf(typeof(ushort));

                // value
                CheckLength(receiveBytes, dataOffset, length);
                string value = DataConverter.GetUnicode(receiveBytes, dataOffset, length);
                dataOffset += length;

                // Rows always go to TblValueLog, tagged with the current value type and the
                // entry's ID.
                DataRow dr = TblValueLog.NewRow();
                dr["ACTION_LOG_ID"] = actionLogID;
                dr["VALUE_TYPE"] = valueType;
                dr["VALUE_ID"] = valueID;
                dr["VALUE"] = value;

                TblValueLog.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Set SQLs data
        /// </summary>
        /// <param name="receiveBytes">Receive data</param>
        /// <param name="dataOffset">Data offset</param>
        /// <param name="sqlCode"></param>
        internal void SetSQLs(
            byte[] receiveBytes,
            ref int dataOffset,
            out string sqlCode)
        {
            // scale
            int scale = BitConverter.ToInt32(receiveBytes, dataOffset);
            // The int prefix counts 2-byte units, so the text occupies scale * 2 bytes.
            dataOffset += Marshal.SizeOf(typeof(int));

            // Rejects a negative scale, a cursor past the end, or text longer than the remaining
            // bytes. Dividing the remaining byte count by 2 avoids overflow from scale * 2. With 9
            // bytes left the largest accepted scale is 4, which reads 8 bytes.
            if (scale < 0 || dataOffset > receiveBytes.Length || scale > (receiveBytes.Length - dataOffset) / 2)
            {
                throw new ArgumentOutOfRangeException("receiveBytes");
            }

            // SQL
            string sql = DataConverter.GetUnicode(receiveBytes, dataOffset, scale * 2);
            dataOffset += scale * 2;

            // The decoded text is handed back through the out parameter. The cursor is left after
            // the SQL bytes for whatever follows in the record.
            sqlCode = sql;
        }

        /// <summary>
        /// Check that a length read from receive data fits in the remaining bytes
        /// </summary>
        /// <param name="receiveBytes">Receive data</param>
        /// <param name="dataOffset">Data offset</param>
        /// <param name="length">Length</param>
        private static void CheckLength(byte[] receiveBytes, int dataOffset, int length)
        {
            // Subtracting dataOffset from the buffer length, instead of adding length to
            // dataOffset, keeps the comparison free of int overflow. A zero length exactly at the
            // end of the buffer passes, which allows empty strings in the last field.
            if (length < 0 || dataOffset < 0 || dataOffset > receiveBytes.Length || length > receiveBytes.Length - dataOffset)
            {
                throw new ArgumentOutOfRangeException("receiveBytes");
            }
        }

        /// <summary>
        /// Set UnitLookupRes table data
        /// </summary>
        /// <param name="list">Unit lookup info</param>
        internal void SetUnitLookupRes(UnitLookupInfo[] list)
        {
            // MAC addresses already added are tracked so each unit appears once. PhysicalAddress
            // compares by its bytes, and the first entry for a given MAC wins.
            HashSet<PhysicalAddress> set = new HashSet<PhysicalAddress>();
            foreach (UnitLookupInfo info in list)
            {                
                var macAddr = new PhysicalAddress(info.MacAddr);

                if (!set.Contains(macAddr)) 
                {
                    set.Add(macAddr);
                    DataRow dr = TblUnitLookupInfo.NewRow();
                    dr["IP_ADDR"] = info.IPAddress;
                    dr["HST_NM"] = info.HostName;
                    dr["CMMNT"] = info.Comment;
                    // The raw MAC bytes from the lookup entry are stored; the PhysicalAddress
                    // object is used only for the duplicate check.
                    dr["MAC_ADDRESS"] = info.MacAddr;
                    dr["TYPE_NM"] = info.TypeName;
                    TblUnitLookupInfo.Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// Set UnitErrorInfo table data
        /// </summary>
        /// <param name="e">Unit error info</param>
        /// <param name="param">Event log parameter</param>
        /// <param name="nameLogId">Name log Id</param>
        private void SetTblUnitErrorInfo(UnitErrorInfo e, ref EventLogParameter param, int nameLogId)
        {
            // disp_count is the 1-based slot of each detail entry. It is incremented before the
            // type check, so a type-0 entry still uses up a number and DISP_NO keeps each row's
            // original position.
            int disp_count = 0;
            bool hasDetailData = false;
            foreach (var info in e.detailInfo)
            {
                disp_count++;

                // Only entries with a non-zero type are expanded. Each set bit of the 16-bit
                // enablebit mask yields one row, whose subcategory is the bit index and whose data
                // comes from the same index.
                if (0 != info.type)
                {
                    // Valid data
                    for (int bitNum = 0; bitNum < 16; bitNum++)
                    {
                        // There is valid data
                        if (1 == ((info.enablebit >> bitNum) & 1))
                        {
                            // For example, enablebit 0x0005 has bits 0 and 2 set and produces two
                            // rows, with SUBCATEGORY 0 and 2 and DATA from data[0] and data[2].
                            hasDetailData = true;
                            // All detail rows from one error share the current param.DetailLogID.
                            // That ID is committed below only if at least one row was written.
                            DataRow dr = TblUnitErrorDetailInfo.NewRow();
                            dr["DETAIL_INFO_ID"] = param.DetailLogID;
                            dr["DISP_NO"] = disp_count;
                            dr["CATEGORY"] = info.type;
                            dr["SUBCATEGORY"] = bitNum;
                            dr["DATA"] = info.data[bitNum];

                            TblUnitErrorDetailInfo.Rows.Add(dr);
                        }
                    }
                }
            }

            int detailLogID = 0;
            // The ID is consumed and param.DetailLogID advances only when detail rows exist;
            // otherwise the error row gets DETAIL_INFO_ID 0. Because param is passed by ref, the
            // increment carries over to the caller's next call.
            if (hasDetailData)
            {
                detailLogID = param.DetailLogID;
                param.DetailLogID += 1;
            }

            DataRow row = TblUnitErrorInfo.NewRow();
            // The date/time and the nanosecond part are both derived from the same errorTime and
            // stored separately. DATETIME holds DateTime.ToBinary reinterpreted as ulong.
            DateTime timestamp = DataConverter.FromErrorTime(e.errorTime);

            int nanoSec = DataConverter.FromNanoSec(e.errorTime);

            row["DATETIME"] = (ulong)timestamp.ToBinary();
            row["NANOSEC"] = nanoSec;

            // error code
            row["ERROR_CODE"] = e.errorcode;

            // sub code
            row["SUB_CODE"] = e.subcode;

            // error status
            row["ERROR_STATUS"] = e.errorStatus;

            // detail info id
            row["DETAIL_INFO_ID"] = detailLogID;

            // name log id
            row["NAME_LOG_ID"] = nameLogId;

            // detail1, 2, 3
            row["DETAIL1_INFO"] = e.detailInfo[0].type;
            row["DETAIL2_INFO"] = e.detailInfo[1].type;
            row["DETAIL3_INFO"] = e.detailInfo[2].type;

            TblUnitErrorInfo.Rows.Add(row);
        }

        /// <summary>
        /// Method for connection duplicate check
        /// </summary>
        /// <param name="obj">connection  class</param>
        /// <returns>result</returns>
        public override bool Equals(object obj)
        {
            // Two helpers are equal only if they have the same runtime type and their connection
            // info matches on connect type, IP address, user and password.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            MESIFUnitAccessHelper compareObj = (MESIFUnitAccessHelper)obj;
            // The values are compared with Equals on this instance's fields, so the IP address,
            // user and password must be non-null here.
            if ((this.UnitConnectInfo.UnitConnectType).Equals(compareObj.UnitConnectInfo.UnitConnectType)
             && this.UnitConnectInfo.IPAddress.Equals(compareObj.UnitConnectInfo.IPAddress)
             && this.UnitConnectInfo.User.Equals(compareObj.UnitConnectInfo.User)
             && this.UnitConnectInfo.Password.Equals(compareObj.UnitConnectInfo.Password))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// default method
        /// </summary>
        /// <returns>hash code</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        private Dictionary<IfID, DelegateGetRequest> InitializeGetRequest()
        {
            // Maps each interface ID to the method that builds its request payload. Many IDs share
            // GetNoDataReq or GetProgressReq. The collection initializer throws at construction if
            // any ID appears twice.
            Dictionary<IfID, DelegateGetRequest> methods = new Dictionary<IfID, DelegateGetRequest>()
            {
                { IfID.UNIT_ACCESS_START, new DelegateGetRequest(this.GetAuthenticationReq)},
                { IfID.UNIT_ACCESS_FINISH, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.CHANGE_TEST_SETTING, new DelegateGetRequest(this.GetChangeTestSettingReq)},
                { IfID.CLEAR_PEAK_DBBUF, new DelegateGetRequest(this.GetClearPeakDBBufReq)},
                { IfID.CLEAR_PEAK_SERVER, new DelegateGetRequest(this.GetClearPeakServerReq)},
                { IfID.CLEAR_PEAK_DEVICE, new DelegateGetRequest(this.GetClearPeakDeviceReq)},
                { IfID.CLEAR_PEAK_TRGBUF, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.READ_TOOL_PROJ_READY, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.READ_TOOL_PROJ_FINISH, new DelegateGetRequest(this.GetProgressReq)},
                { IfID.WRITE_ALL_PROJ_READY, new DelegateGetRequest(this.GetWriteFileReq)},
                { IfID.WRITE_ALL_PROJ_FINISH, new DelegateGetRequest(this.GetProgressReq)},
                { IfID.VERIFY_FOR_CONNECT, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.VERIFY_PROJECT_DO, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.GET_UNIT_DIAGNOSIS, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.GET_SERVER_DIAGNOSIS, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.GET_DEVICE_DIAGNOSIS, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.GET_DBBUF_DIAGNOSIS, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.GET_SDCARD_DIAGNOSIS, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.READ_ERROR_LOG_READY, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.READ_ERROR_LOG_FINISH, new DelegateGetRequest(this.GetProgressReq)},
                { IfID.READ_EVENT_LOG_READY, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.READ_EVENT_LOG_FINISH, new DelegateGetRequest(this.GetProgressReq)},
                { IfID.GET_SERVER_PERFORMANCE, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.GET_DEVICE_PERFORMANCE, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.GET_TRIG_PERFORMANCE, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.CLEAR_UNIT_ERROR, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.CLEAR_ERROR_LOG, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.CLEAR_EVENT_LOG, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.GET_TEST_SETTING, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.UNIT_CONTROL_STOP, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.UNIT_CONTROL_START, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.UNIT_CONTROL_UPDATE, new DelegateGetRequest(this.GetUnitUpdateReq)},
                { IfID.GET_UPDATE_STATUS, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.DBBUF_OPERATION_RESEND, new DelegateGetRequest(this.GetDBBufferOperationReq)},
                { IfID.DBBUF_OPERATION_STOP, new DelegateGetRequest(this.GetDBBufferOperationReq)},
                { IfID.DBBUF_OPERATION_CLEAR, new DelegateGetRequest(this.GetDBBufferOperationReq)},
                { IfID.SDCARD_OPERATION, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.WRITE_ONESHOT_PROJ_READY, new DelegateGetRequest(this.GetWriteFileReq)},
                { IfID.WRITE_ONESHOT_PROJ_FINISH, new DelegateGetRequest(this.GetProgressReq)},
                { IfID.ONESHOT_EXEC, new DelegateGetRequest(this.GetOnshotExecReq)},
                { IfID.READ_ONESHOT_LOG_READY, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.READ_ONESHOT_LOG_FINISH, new DelegateGetRequest(this.GetProgressReq)},
                { IfID.READ_DISPINFO_READY, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.READ_DISPINFO_FINISH, new DelegateGetRequest(this.GetProgressReq)},
                { IfID.COMMUTEST_DEVICE, new DelegateGetRequest(this.GetCommuTestDeviceReq)},
                { IfID.COMMUTEST_SERVER, new DelegateGetRequest(this.GetCommuTestServerReq)},
                { IfID.GET_DB_TABLE_INFO, new DelegateGetRequest(this.GetDBTableInfoReq)},
                { IfID.GET_DB_FIELD_INFO, new DelegateGetRequest(this.GetDBFieldInfoReq)},
                { IfID.GET_DB_PROCEDURE_INFO, new DelegateGetRequest(this.GetDBProcedureInfoReq)},
                { IfID.GET_DB_PROCPARAM_INFO, new DelegateGetRequest(this.GetDBProcParamInfoReq)},
                { IfID.FWUPDATE_INFO, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.FWUPDATE_PROHIBITION, new DelegateGetRequest(this.GetFwUpdateReq)},
                { IfID.FWUPDATE_RELEASE, new DelegateGetRequest(this.GetFwUpdateReq)},
                { IfID.READ_FAIL_LOG_READY, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.READ_FAIL_LOG_FINISH, new DelegateGetRequest(this.GetProgressReq)},
                { IfID.CLEAR_FAIL_LOG, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.RALLEVIK_INSTALL_READY, new DelegateGetRequest(this.GetInstallRALLEVIKRequest) },
                { IfID.RALLEVIK_INSTALL_FINISH, new DelegateGetRequest(this.GetProgressReq)},
                { IfID.RALLEVIK_REGISTLICENSE_READY, new DelegateGetRequest(this.GetNoDataReq)},
                { IfID.RALLEVIK_REGISTLICENSE_FINISH, new DelegateGetRequest(this.GetProgressReq)},
                { IfID.RALLEVIK_TEMPREGIST, new DelegateGetRequest(this.GetOPDIDReq)},
                { IfID.RALLEVIK_UNINSTALL, new DelegateGetRequest(this.GetOPDIDReq)},
                { IfID.RALLEVIK_DELETELICENSE, new DelegateGetRequest(this.GetOPDIDReq)},
                { IfID.RALLEVIK_GETINFO, new DelegateGetRequest(this.GetRALLEVIKInfoReq)},
                { IfID.RALLEVIK_COMMUTEST_DEVICE, new DelegateGetRequest(this.GetCommuTestRallevikRequest)},
                { IfID.RALLEVIK_GETTIME, new DelegateGetRequest(this.GetNoDataReq)}
            };

            // A new dictionary is built on each call, with delegates bound to this instance.
            return methods;
        }
        #endregion
    }
}
