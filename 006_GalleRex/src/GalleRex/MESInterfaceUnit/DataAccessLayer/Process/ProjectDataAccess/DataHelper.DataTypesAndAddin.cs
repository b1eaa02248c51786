/*
 * Converts the project data held in this DataHelper's tables and views into the fixed-layout
 * records and action parameters sent to the unit side, and manages the add-in DataSet. The
 * GetUnit... builders share one out-parameter shape: record type, record list, variable-length
 * flag and data, and preceding record. Each of them fills a fresh list. SetUnitNoticeValue
 * resolves one action parameter through GetDataTypeAndSize, which in turn calls
 * GetDataTypeToolAndStringSize, and it appends constant or time values to the shared
 * m_actionParamValStream, recording where each value starts. GetSystemVariableIDForUnit reads the
 * project version through GetProjectDataVersion to pick its ID ranges, and the read-necessity
 * methods use IsBlockAccessDeviceTag to decide per job what a ReadNecessityChecker is told. Most
 * methods return TYPE_RESULT_CODE values and add details to the errorInfo DataSet.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Runtime.InteropServices;
using GalleRex.MESInterfaceUnit.RuleAccessLayer;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;


namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// 工程情報データ取得処理管理クラス
    /// </summary>
    public partial class DataHelper
    {
        #region 構内イントラネット情報取得

        /// <summary>
        /// Builds the single UnitDBBufferIndex record from the DB buffer view, with fixed-length
        /// records only: no variable data and no preceding record.
        /// </summary>
        internal ushort GetUnitDBBufferIndex(bool isOneshot, out Type tableType, out List<object> unitTable, out bool isVarLen, out List<UnitVariableData> varData, out Type preType, out object preData, ref DataSet errorInfo)
        {
            tableType = typeof(UnitDBBufferIndex);
            isVarLen = false;
            varData = null;
            unitTable = new List<object>();
            preType = null;
            preData = null;
            UnitDBBufferIndex record = new UnitDBBufferIndex();
            record.index = new byte[2];
            // cnt packs enabled buffers into the front of the two-byte index array, so there is no
            // gap and unfilled slots stay 0; e.g. key 1 missing or with flag 0, and key 2 enabled
            // with DB_BUF_ID 5, gives index {5, 0}.
            int cnt = 0;
            for (int i = 1; i <= 2; i++)
            {
                // Find searches the view's sort key and returns -1 when no row matches; such a key
                // is skipped.
                int dbBufIdx = m_DBBuffers.Find(i);
                if ((-1 != dbBufIdx) && (1 == m_DBBuffers[dbBufIdx].Row.Field<ushort>("DB_BUF_FG")))
                {
                    ushort dbBufID = m_DBBuffers[dbBufIdx].Row.Field<ushort>("DB_BUF_ID");
                    // The cast to byte keeps only the low 8 bits of DB_BUF_ID.
                    record.index[cnt++] = (byte)dbBufID;
                }
            }
            // The record is added even when no buffer is enabled, so the list holds exactly one
            // entry.
            unitTable.Add(record);
            return 0;
        }

        /// <summary>
        /// Fills one UnitActParam from a tool-side data reference. Default type and size come first
        /// from GetDataTypeAndSize, and the branches below overwrite them where a class needs a
        /// fixed type or a stored value. A class that matches no branch keeps only those defaults
        /// plus whatever param already held, and NORMAL_END is returned in every case.
        /// </summary>
        private ushort SetUnitNoticeValue(ref UnitActParam param, ushort toolDataClass, ushort dataTagID, ushort dataID, string dataConst, ushort typeConst, decimal dbType, ushort dbDataType, ushort comTypeCode)
        {
            // This runs for every class before the branch, so dataType and valueSize always start
            // from the row lookup, or from the zero codes it yields on a miss.
            GetDataTypeAndSize(toolDataClass, dataTagID, dataID, out param.dataType, out param.valueSize);
            if (TYPE_TOOL_DATA_CLASS.DEVICE_TAG == toolDataClass)
            {
                param.dataClass = TYPE_UNIT_DATA_CLASS.DEVICE;
                // Tool tag and component IDs are 1-based and unit IDs 0-based, so tag 3, component
                // 10 become tagID 2, subID 9.
                param.tagID = (byte)(dataTagID - 1);
                param.subID = (ushort)(dataID - 1);
                int deviceTag = m_deviceTags.Find(dataTagID);
                // The component is looked up by the composite key (tag, component), and its
                // TP_ADDR string gives the digit count.
                int component = m_components.Find(new object[] {dataTagID, dataID});
                param.digitNum = Parser.ToUnit.GetDeviceDigit(m_components[component]["TP_ADDR"].ToString());
                // Only communication type codes 5 and 7 take arraySize from the device tag row;
                // for other codes arraySize keeps the value param arrived with.
                if (5 == comTypeCode || 7 == comTypeCode)
                {
                    param.arraySize = m_deviceTags[deviceTag].Row.Field<ushort>("ARY_SZ");
                }
            }
            else if (TYPE_TOOL_DATA_CLASS.UNIT_SPECIFIC == toolDataClass)
            {
                param.dataClass = TYPE_UNIT_DATA_CLASS.UNIT_SPECIFIC;
                param.subID = (ushort)(dataID - 1);
            }
            else if (TYPE_TOOL_DATA_CLASS.GLOBAL == toolDataClass)
            {
                param.dataClass = TYPE_UNIT_DATA_CLASS.GLOBAL;
                param.subID = (ushort)(dataID - 1);
            }
            else if (TYPE_TOOL_DATA_CLASS.SYSTEM == toolDataClass)
            {
                param.dataClass = TYPE_UNIT_DATA_CLASS.SYSTEM;
                // GetSystemVariableIDForUnit returns the array size and sets subID through its out
                // argument; e.g. tool system variable 70 gives subID SERVER and arraySize SRV_ID -
                // 1 of the server row at ODR 3.
                param.arraySize = GetSystemVariableIDForUnit(dataID, out param.subID);
            }
            else if (TYPE_TOOL_DATA_CLASS.CONST_DATA == toolDataClass)
            {
                // Constants take their class and type from tables indexed by typeConst, replacing
                // the defaults from GetDataTypeAndSize.
                param.dataClass = Parser.ToUnit.ActionParam.Const_Data_Class[typeConst];
                param.dataType = Parser.ToUnit.Data_Type[typeConst];
                // The offset is the stream length before the write, so it points at the first byte
                // of this value; a 40-byte stream plus an 8-byte constant gives offset 40 and
                // leaves the next value starting at 48.
                param.valueOffset = (uint)m_actionParamValStream.Length;
                param.valueSize = Parser.WriteConstToMemoryStream(ref this.m_actionParamValStream, dataConst, param.dataType);
            }
            else if (TYPE_TOOL_DATA_CLASS.SERVER_TIME == toolDataClass)
            {
                param.dataClass = TYPE_UNIT_DATA_CLASS.SERVER_TIME;
                param.subID = TYPE_UNIT_SERVER_TIME.SERVER_TIME;
                param.dataType = TYPE_UNIT_DATA_TYPE.TIME;
                // The time string is written only when both DB codes are non-zero; otherwise
                // valueOffset and valueSize keep the values they had before this branch.
                if ((0 != dbType) && (0 != dbDataType))
                {
                    param.valueOffset = (uint)m_actionParamValStream.Length;
                    string timeStr = Parser.ToUnit.ActionParam.Server_Time_String(dbType, dbDataType);
                    param.valueSize = Parser.WriteMemoryStream(ref this.m_actionParamValStream, timeStr);
                }
            }
            else if (TYPE_TOOL_DATA_CLASS.SERVER_DATETIMESEC == toolDataClass)
            {
                param.dataClass = TYPE_UNIT_DATA_CLASS.SERVER_TIME;
                param.subID = TYPE_UNIT_SERVER_TIME.SERVER_DATETIMESEC;
                param.dataType = TYPE_UNIT_DATA_TYPE.TIME;
                // Same guarded write as the server-time branch, with DateTime_Format given the
                // seconds selector.
                if ((0 != dbType) && (0 != dbDataType))
                {
                    param.valueOffset = (uint)m_actionParamValStream.Length;
                    string timeStr = Parser.ToUnit.ActionParam.DateTime_Format(dbType, dbDataType, TYPE_UNIT_SERVER_TIME.SERVER_DATETIMESEC);
                    param.valueSize = Parser.WriteMemoryStream(ref this.m_actionParamValStream, timeStr);
                }
            }
            else if (TYPE_TOOL_DATA_CLASS.SERVER_DATETIMEMILI == toolDataClass)
            {
                param.dataClass = TYPE_UNIT_DATA_CLASS.SERVER_TIME;
                param.subID = TYPE_UNIT_SERVER_TIME.SERVER_DATETIMEMILI;
                param.dataType = TYPE_UNIT_DATA_TYPE.TIME;
                // Same guarded write, with DateTime_Format given the milliseconds selector.
                if ((0 != dbType) && (0 != dbDataType))
                {
                    param.valueOffset = (uint)m_actionParamValStream.Length;
                    string timeStr = Parser.ToUnit.ActionParam.DateTime_Format(dbType, dbDataType, TYPE_UNIT_SERVER_TIME.SERVER_DATETIMEMILI);
                    param.valueSize = Parser.WriteMemoryStream(ref this.m_actionParamValStream, timeStr);
                }
            }
            else if (TYPE_TOOL_DATA_CLASS.FIXED_DATE_TIME == toolDataClass)
            {
                // A fixed date-time is written every time, straight from the dataConst string,
                // with no check on the DB codes.
                param.dataClass = TYPE_UNIT_DATA_CLASS.FIXED;
                param.dataType = TYPE_UNIT_DATA_TYPE.DATETIME;
                param.valueOffset = (uint)m_actionParamValStream.Length;
                param.valueSize = Parser.WriteMemoryStream(ref this.m_actionParamValStream, dataConst);
            }
            else if (TYPE_TOOL_DATA_CLASS.SERVER_DATETIMESTRING == toolDataClass)
            {
                param.dataClass = TYPE_UNIT_DATA_CLASS.SERVER_TIME;
                param.subID = TYPE_UNIT_SERVER_TIME.SERVER_DATETIMESTRING;
                param.dataType = TYPE_UNIT_DATA_TYPE.TIME;
                // Same guarded write as the other server-time branches, with subID marking the
                // date-time-string variant.
                if ((0 != dbType) && (0 != dbDataType))
                {
                    param.valueOffset = (uint)m_actionParamValStream.Length;
                    string timeStr = Parser.ToUnit.ActionParam.DateTime_Format(dbType, dbDataType, TYPE_UNIT_SERVER_TIME.SERVER_DATETIMESEC);
                    param.valueSize = Parser.WriteMemoryStream(ref this.m_actionParamValStream, timeStr);
                }
            }

            // The result code does not depend on which branch ran or whether any lookup succeeded.
            return TYPE_RESULT_CODE.NORMAL_END;
        }

        /// <summary>
        /// ツール側のデータクラスからツール側制御データ型を取得する
        /// </summary>
        /// <param name="toolDataClass">[IN]ツール側データクラス</param>
        /// <param name="toolTagID">[IN]ツール側タグID</param>
        /// <param name="toolComponentID">[IN]ツール側コンポーネントID</param>
        /// <param name="toolType">[OUT]ツール側制御データ型</param>
        /// <param name="stringSize">[OUT]文字列型サイズ</param>
        /// <returns>処理結果（0=正常、1=異常）</returns>
        public ushort GetDataTypeToolAndStringSize(ushort toolDataClass, ushort toolTagID, ushort toolComponentID, out ushort toolType, out ushort stringSize)
        {
            // Both outputs start at 0 and stay 0 when the class has no case here or the row lookup
            // misses. The method still returns NORMAL_END, so a caller can tell a miss only by the
            // zero codes.
            int component = -1;
            toolType = 0;
            stringSize = 0;
            switch (toolDataClass)
            {
                case TYPE_TOOL_DATA_CLASS.DEVICE_TAG:
                    {
                        // Device tags are keyed by (tag, component), while global, local and
                        // system variables are keyed by component ID alone, with the tag ID
                        // ignored.
                        component = m_components.Find(new object[] { toolTagID, toolComponentID });
                        // Find returns a negative index on a miss, which is why each case tests it
                        // before reading the row.
                        if (0 <= component)
                        {
                            toolType = m_components[component].Row.Field<ushort>("DT_TYP_CD");
                            stringSize = m_components[component].Row.Field<ushort>("STR_SZ");
                        }
                        break;
                    }
                case TYPE_TOOL_DATA_CLASS.GLOBAL:
                    {
                        component = m_globalVariables.Find(toolComponentID);
                        if (0 <= component)
                        {
                            toolType = m_globalVariables[component].Row.Field<ushort>("DT_TYP_CD");
                            stringSize = m_globalVariables[component].Row.Field<ushort>("STR_SZ");
                        }
                        break;
                    }
                case TYPE_TOOL_DATA_CLASS.LOCAL:
                    {
                        component = m_localVariables.Find(toolComponentID);
                        if (0 <= component)
                        {
                            toolType = m_localVariables[component].Row.Field<ushort>("DT_TYP_CD");
                            stringSize = m_localVariables[component].Row.Field<ushort>("STR_SZ");
                        }
                        break;
                    }
                case TYPE_TOOL_DATA_CLASS.SYSTEM:
                    {
                        component = m_systemVariables.Find(toolComponentID);
                        if (0 <= component)
                        {
                            toolType = m_systemVariables[component].Row.Field<ushort>("DT_TYP_CD");
                            stringSize = m_systemVariables[component].Row.Field<ushort>("STR_SZ");
                        }
                        break;
                    }
            }
            // Callers such as GetDataTypeAndSize and IsBlockAccessDeviceTag ignore this result and
            // use only the out values.
            return (TYPE_RESULT_CODE.NORMAL_END);
        }

        /// <summary>
        /// ツール側のデータクラスから装置側制御データ型とサイズを取得する
        /// </summary>
        /// <param name="toolDataClass">[IN]ツール側データクラス</param>
        /// <param name="toolTagID">[IN]ツール側タグID</param>
        /// <param name="toolComponentID">[IN]ツール側コンポーネントID</param>
        /// <param name="type">[OUT]装置側制御データ型</param>
        /// <param name="size">[OUT]装置側データサイズ</param>
        /// <returns></returns>
        public ushort GetDataTypeAndSize(ushort toolDataClass, ushort toolTagID, ushort toolComponentID, out Byte type, out UInt32 size)
        {
            ushort toolType;
            ushort stringSize;
			//ツール側のデータクラスからツール側制御データ型を取得する
            GetDataTypeToolAndStringSize(toolDataClass, toolTagID, toolComponentID, out toolType, out stringSize);

            // The unit data type is looked up with whatever tool type code came back, including 0
            // after a failed lookup.
            type = Parser.ToUnit.Data_Type[toolType];

			//文字列の場合は文字列型サイズからサイズを求める
            switch (toolType)
            {
                // Fixed-width codes map to 2, 4, 8 or 16 bytes, and codes 301 and 303 use two
                // bytes per declared character, so STR_SZ 10 gives 20. Any other code, including 0
                // from a failed lookup, gives size 0.
                case 101:
                case 102:
                case 104:
                case 106:
                    size = 2;
                    break;
                case 103:
                case 105:
                case 107:
                case 201:
                    size = 4;
                    break;
                case 202:
                    size = 8;
                    break;
                case 301:
                case 303:
                    size = (uint)(stringSize * 2);
                    break;
                case 401:
                case 402:
                    size = 16;
                    break;
                default:
                    size = 0;
                    break;
            }
            // The status is always NORMAL_END; a zero size is the only sign that the type was not
            // resolved.
            return (TYPE_RESULT_CODE.NORMAL_END);
        }

        /// <summary>
        /// ツール側のシステム変数IDから構内DBアプリ側のシステム変数IDを取得する
        /// </summary>
        /// <param name="toolVarID">[IN]ツール側システム変数</param>
        /// <returns></returns>
        private ushort GetSystemVariableIDForUnit(ushort toolVarID, out ushort varID)
        {
            // Unmatched IDs return varID 0 and the INVALID array size. For JOB, SERVER and DEVICE
            // the array size also stays INVALID when no row has the computed ODR.
            varID = 0;
            ushort arraySize = TYPE_UNIT_VARIABLE_ARRAY_SIZE.INVALID;
            if (1 == toolVarID)
            {
                varID = TYPE_UNIT_SYSTEM_VARIABLE.PLC_CHECK;
            }
            else if (2 == toolVarID)
            {
                varID = TYPE_UNIT_SYSTEM_VARIABLE.TEST;
            }
            else if (3 == toolVarID)
            {
                varID = TYPE_UNIT_SYSTEM_VARIABLE.INIT;
            }
            else if ((4 <= toolVarID) && (toolVarID <= 67))
            {
                varID = TYPE_UNIT_SYSTEM_VARIABLE.JOB;
                // Tool IDs 4 to 67 are 64 job slots and ODR is the 1-based slot, e.g. toolVarID 10
                // gives ODR 7.
                ushort odrNo = (ushort)(toolVarID - 4 + 1); // 4がArray_ODR.JOBの先頭位置
                string filter = string.Format("{0} = {1}", "ODR", odrNo);
                DataRow[] rows = this.m_projectData.Tables["JOB"].Select(filter);
                if (0 < rows.Length)
                {
                    // Unlike the SERVER and DEVICE branches, the job branch returns JB_ID as it
                    // is, without subtracting 1.
                    arraySize = rows[0].Field<ushort>("JB_ID");
                }
            }
            else if ((68 <= toolVarID) && (toolVarID <= 83))
            {
                varID = TYPE_UNIT_SYSTEM_VARIABLE.SERVER;
                // Tool IDs 68 to 83 are 16 server slots: 68 gives ODR 1 and 83 gives ODR 16.
                ushort odrNo = (ushort)(toolVarID - 68 + 1); // 68がArray_ODR.SERVERの先頭位置
                string filter = string.Format("{0} = {1}", "ODR", odrNo);
                DataRow[] rows = this.m_projectData.Tables["SRV"].Select(filter);
                if (0 < rows.Length)
                {
                    // SRV_ID is converted from 1-based to 0-based for the unit side.
                    arraySize = (ushort)(rows[0].Field<ushort>("SRV_ID") - 1);
                }
            }
            else
            {
                byte projMajorVer;
                byte projMinorVer;
                DataSet errorInfo = new DataSet();
                // The project version chooses the device range. Any error goes into a local
                // DataSet the caller never sees, and if parsing fails byte.TryParse leaves the
                // major version at 0, which selects the ranges for versions below 100.
                GetProjectDataVersion(out projMajorVer, out projMinorVer, ref errorInfo);
                if (100 <= projMajorVer)
                {
                    // From major version 100 on, devices take 64 slots (84 to 147) and the add-in
                    // start and timer IDs move to 148 and 149.
                    if ((84 <= toolVarID) && (toolVarID <= 147))
                    {
                        varID = TYPE_UNIT_SYSTEM_VARIABLE.DEVICE;
                        ushort odrNo = (ushort)(toolVarID - 84 + 1); // 84がArray_ODR.DEVICEの先頭位置
                        string filter = string.Format("{0} = {1}", "ODR", odrNo);
                        DataRow[] rows = this.m_projectData.Tables["DEV"].Select(filter);
                        if (0 < rows.Length)
                        {
                            arraySize = (ushort)(rows[0].Field<ushort>("DEV_ID") - 1);
                        }
                    }
                    else if (148 == toolVarID)
                    {
                        varID = TYPE_UNIT_SYSTEM_VARIABLE.ADD_IN_START;
                    }
                    else if (149 == toolVarID)
                    {
                        varID = TYPE_UNIT_SYSTEM_VARIABLE.ADD_IN_TIMER;
                    }
                }
                else
                {
                    // Below version 100, devices take 16 slots (84 to 99) and the add-in IDs are
                    // 100 and 101; toolVarID 100 is ADD_IN_START here but a DEVICE slot with ODR
                    // 17 from version 100 on.
                    if ((84 <= toolVarID) && (toolVarID <= 99))
                    {
                        varID = TYPE_UNIT_SYSTEM_VARIABLE.DEVICE;
                        ushort odrNo = (ushort)(toolVarID - 84 + 1); // 84がArray_ODR.DEVICEの先頭位置
                        string filter = string.Format("{0} = {1}", "ODR", odrNo);
                        DataRow[] rows = this.m_projectData.Tables["DEV"].Select(filter);
                        if (0 < rows.Length)
                        {
                            arraySize = (ushort)(rows[0].Field<ushort>("DEV_ID") - 1);
                        }
                    }
                    else if (100 == toolVarID)
                    {
                        varID = TYPE_UNIT_SYSTEM_VARIABLE.ADD_IN_START;
                    }
                    else if (101 == toolVarID)
                    {
                        varID = TYPE_UNIT_SYSTEM_VARIABLE.ADD_IN_TIMER;
                    }
                }
            }
            // For PLC_CHECK, TEST, INIT and the add-in IDs the array size is always INVALID; only
            // the table-backed ranges produce a real size.
            return (arraySize);
        }
        #endregion

        /// <summary>
        /// 工程情報の最終更新日時を取得
        /// </summary>
        /// <param name="lastUpdate">最終更新日時</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>処理結果（0=正常、1=異常）</returns>
        public ushort GetLastUpdate(out DateTime lastUpdate, ref DataSet errorInfo)
        {
            // Only the first project-info row is read, and its text must match the exact pattern
            // below or the call fails.
            string lastUpdateStr = this.m_projectInfo[0]["LST_UPDT_DT"].ToString();

            // A fresh DateTimeFormatInfo with the Gregorian calendar makes the parse use that
            // calendar whatever the thread culture is.
            System.Globalization.DateTimeFormatInfo provider = new System.Globalization.DateTimeFormatInfo();
            provider.Calendar = new System.Globalization.GregorianCalendar();

            // The pattern is a 4-digit year, then month, day, hour, minute and second, then two
            // digits of hundredths, 16 characters with no separators. On failure TryParseExact
            // sets lastUpdate to DateTime.MinValue.
            bool result = DateTime.TryParseExact(lastUpdateStr, "yyyyMMddHHmmssff", provider, System.Globalization.DateTimeStyles.None, out lastUpdate);

            if (false == result)
            {
                DataAccessError.SetSubError(ref errorInfo, ErrorCode.PROJECT_READ_LASTUPDATE_ERR);

                return (TYPE_RESULT_CODE.ABNORMAL_END);
            }
            return (TYPE_RESULT_CODE.NORMAL_END);
        }
        /// <summary>
        /// 工程情報のデータバージョンを取得
        /// </summary>
        /// <param name="majorVersion">メジャーバージョン</param>
        /// <param name="minorVersion">マイナーバージョン</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>処理結果（0=正常、1=異常）</returns>
        public ushort GetProjectDataVersion(out byte majorVersion, out byte minorVersion, ref DataSet errorInfo)
        {
            string majorVsnStr = this.m_projectInfo[0]["MJR_VER"].ToString();

            string minorVsnStr = this.m_projectInfo[0]["MNR_VER"].ToString();

            // The non-short-circuit &= runs both TryParse calls even when the first fails, so both
            // outputs are always assigned. A failed parse yields 0, and any value outside 0 to 255
            // fails.
            bool result = true;
            result &= byte.TryParse(majorVsnStr, out majorVersion);
            result &= byte.TryParse(minorVsnStr, out minorVersion);

            if (false == result)
            {
                DataAccessError.SetSubError(ref errorInfo, ErrorCode.PROJECT_READ_PROJECTVER_ERR);

                return (TYPE_RESULT_CODE.ABNORMAL_END);
            }
            return (TYPE_RESULT_CODE.NORMAL_END);
        }

        /// <summary>
        /// Emits one UnitJobName record per row of the m_jobs view, in the view's current order; an
        /// empty view gives an empty list.
        /// </summary>
        internal ushort GetUnitJobName(bool isOneshot, out Type tableType, out List<object> unitTable, out bool isVarLen, out List<UnitVariableData> varData, out Type preType, out object preData, ref DataSet errorInfo)
        {
            tableType = typeof(UnitJobName);
            isVarLen = false;
            varData = null;
            unitTable = new List<object>();
            preType = null;
            preData = null;
            foreach (DataRowView row in this.m_jobs)
            {
                UnitJobName record = new UnitJobName();
                // The NUL is appended before encoding, so it becomes two zero bytes directly after
                // the name.
                string jobName = row["JB_NM"].ToString() + '\0';
                // The buffer is TYPE_UNIT_STRING_LENGTH.JOB_NAME bytes and its unused tail stays
                // 0. CopyTo throws ArgumentException if the UTF-16 bytes, two per character
                // including the NUL, do not fit.
                record.jobName = new byte[TYPE_UNIT_STRING_LENGTH.JOB_NAME];
                Encoding.Unicode.GetBytes(jobName).CopyTo(record.jobName, 0);
                unitTable.Add(record);
            }
            return (TYPE_RESULT_CODE.NORMAL_END);
        }

        /// <summary>
        /// Builds one UnitServer from a server row, turning 1-based IDs into 0-based ones and
        /// mapping tool codes through the Parser.ToUnit.Servers tables. When ERR_NTC_FG is neither
        /// USE nor UNUSE it records PROJECT_READ_SERVERLIST_ERR and returns with the record only
        /// partly filled.
        /// </summary>
        private ushort SetUnitServer(DataRowView server, out UnitServer record, ref DataSet errorInfo)
        {
            record = new UnitServer();

            record.serverID = (byte)(server.Row.Field<ushort>("SRV_ID") - 1);

            record.serverType = Parser.ToUnit.Servers.Service_Type[server.Row.Field<ushort>("SRV_TYP_CD")];
            record.IPAddress = Parser.ToUnit.IPStringToBit(server["IP_ADDR"].ToString());
            record.port = server.Row.Field<ushort>("PRT_NO");
            // TMOUT is cast to a byte, so only its low 8 bits reach the record.
            record.timeout = (byte)server.Row.Field<ushort>("TMOUT");
            string userName = server["USR_NM"].ToString() + '\0';
            // The user name and PSW are NUL-terminated and passed through
            // DataConverter.Base64Utf16 with their fixed lengths, whereas the data source name
            // below is copied as raw UTF-16.
            DataConverter.Base64Utf16(userName, out record.userName, TYPE_UNIT_STRING_LENGTH.USER_NAME);
            string password = server["PSW"].ToString() + '\0';
            DataConverter.Base64Utf16(password, out record.password, TYPE_UNIT_STRING_LENGTH.PASS_WORD);
            string dataSourceName = server["DT_SRC_NM"].ToString() + '\0';
            record.dataSourceName = new byte[TYPE_UNIT_STRING_LENGTH.DATA_SOURCE];
            Encoding.Unicode.GetBytes(dataSourceName).CopyTo(record.dataSourceName, 0);
            // DB_TYP_CD is read as decimal, unlike the other code columns, and used as it is as
            // the Database_Type key.
            record.DBType = (ushort)(Parser.ToUnit.Servers.Database_Type[server.Row.Field<decimal>("DB_TYP_CD")]);
            if (TYPE_TOOL_NOTICE_FLG.USE == server.Row.Field<ushort>("ERR_NTC_FG"))
            {
                // Notice targets are filled only for DEVICE (tag and component) and UNIT_SPEC
                // (variable). STT_DT_ID feeds the component ID in one case and the variable ID in
                // the other, and other notice types leave both at their defaults.
                record.noticeType = Parser.ToUnit.Servers.Notice_Type[server.Row.Field<ushort>("STT_CLS_CD")];
                if (TYPE_UNIT_SERVER_NOTICE_TYPE.DEVICE == record.noticeType)
                {
                    record.noticeTagID = (byte)(server.Row.Field<ushort>("STT_DT_TG_ID") - 1);
                    record.noticeComponentID = (ushort)(server.Row.Field<ushort>("STT_DT_ID") - 1);
                }
                else if (TYPE_UNIT_SERVER_NOTICE_TYPE.UNIT_SPEC == record.noticeType)
                {
                    record.noticeVariableID = (ushort)(server.Row.Field<ushort>("STT_DT_ID") - 1);
                }
            }
            else if (TYPE_TOOL_NOTICE_FLG.UNUSE == server.Row.Field<ushort>("ERR_NTC_FG"))
            {
                record.noticeType = TYPE_UNIT_SERVER_NOTICE_TYPE.NOT_USE;
            }
            else
            {
                DataAccessError.SetSubError(ref errorInfo, ErrorCode.PROJECT_READ_SERVERLIST_ERR);

                return (TYPE_RESULT_CODE.ABNORMAL_END);
            }
            return (TYPE_RESULT_CODE.NORMAL_END);
        }

        /// <summary>
        /// Same steps as SetUnitServer, but for UnitServer_ProjMajorVer7, which adds accessType
        /// from ACS_TYP_CD and DBtimeout from DB_TMOUT. A change to the shared mapping has to be
        /// made in both methods.
        /// </summary>
        private ushort SetUnitServer_ProjMajorVer7(DataRowView server, out UnitServer_ProjMajorVer7 record, ref DataSet errorInfo)
        {
            record = new UnitServer_ProjMajorVer7();

            record.serverID = (byte)(server.Row.Field<ushort>("SRV_ID") - 1);

            record.accessType = Parser.ToUnit.Servers.Access_Type[server.Row.Field<ushort>("ACS_TYP_CD")];
            record.serverType = Parser.ToUnit.Servers.Service_Type[server.Row.Field<ushort>("SRV_TYP_CD")];
            record.IPAddress = Parser.ToUnit.IPStringToBit(server["IP_ADDR"].ToString());
            record.port = server.Row.Field<ushort>("PRT_NO");
            record.timeout = (byte)server.Row.Field<ushort>("TMOUT");
            string userName = server["USR_NM"].ToString() + '\0';
            DataConverter.Base64Utf16(userName, out record.userName, TYPE_UNIT_STRING_LENGTH.USER_NAME);
            string password = server["PSW"].ToString() + '\0';
            DataConverter.Base64Utf16(password, out record.password, TYPE_UNIT_STRING_LENGTH.PASS_WORD);
            string dataSourceName = server["DT_SRC_NM"].ToString() + '\0';
            record.dataSourceName = new byte[TYPE_UNIT_STRING_LENGTH.DATA_SOURCE];
            Encoding.Unicode.GetBytes(dataSourceName).CopyTo(record.dataSourceName, 0);
            // DB_TMOUT keeps its full ushort value, unlike TMOUT, which is cast to a byte.
            record.DBtimeout = server.Row.Field<ushort>("DB_TMOUT");
            record.DBType = (ushort)(Parser.ToUnit.Servers.Database_Type[server.Row.Field<decimal>("DB_TYP_CD")]);
            if (TYPE_TOOL_NOTICE_FLG.USE == server.Row.Field<ushort>("ERR_NTC_FG"))
            {
                record.noticeType = Parser.ToUnit.Servers.Notice_Type[server.Row.Field<ushort>("STT_CLS_CD")];
                if (TYPE_UNIT_SERVER_NOTICE_TYPE.DEVICE == record.noticeType)
                {
                    record.noticeTagID = (byte)(server.Row.Field<ushort>("STT_DT_TG_ID") - 1);
                    record.noticeComponentID = (ushort)(server.Row.Field<ushort>("STT_DT_ID") - 1);
                }
                else if (TYPE_UNIT_SERVER_NOTICE_TYPE.UNIT_SPEC == record.noticeType)
                {
                    record.noticeVariableID = (ushort)(server.Row.Field<ushort>("STT_DT_ID") - 1);
                }
            }
            else if (TYPE_TOOL_NOTICE_FLG.UNUSE == server.Row.Field<ushort>("ERR_NTC_FG"))
            {
                record.noticeType = TYPE_UNIT_SERVER_NOTICE_TYPE.NOT_USE;
            }
            else
            {
                DataAccessError.SetSubError(ref errorInfo, ErrorCode.PROJECT_READ_SERVERLIST_ERR);

                return (TYPE_RESULT_CODE.ABNORMAL_END);
            }
            return (TYPE_RESULT_CODE.NORMAL_END);
        }

        /// <summary>
        /// アドインデータを取得する
        /// </summary>
        /// <param name="errorInfo">エラー情報格納先</param>
        /// <returns>処理結果（0=正常、1=異常）</returns>
        public ushort GetAddinData(ref DataSet addinData, ref DataSet errorInfo)
        {
            // The held DataSet reference itself is handed out, so changes the caller makes to it
            // change this helper's add-in data.
            addinData = this.m_addinData;

            return (TYPE_RESULT_CODE.NORMAL_END);
        }

        public ushort SetAddinData(DataSet addinData, ref DataSet errorInfo)
        {
            // Replaces the reference. Later SetToolAddin... calls import rows into this DataSet,
            // so the tables they target must already exist in it.
            this.m_addinData = addinData;

            return (TYPE_RESULT_CODE.NORMAL_END);
        }

        /// <summary>
        /// Appends every row of addinTable to the table of the same name in m_addinData, keeping
        /// the rows already there. A null input or a missing target table is refused before any row
        /// is copied.
        /// </summary>
        private ushort SetAddinDataTable(string tableName, DataTable addinTable, ref DataSet errorInfo)
        {
            if (null == addinTable)
            {
                DataAccessError.SetSubError(ref errorInfo, ErrorCode.PROJECT_WRITE_ADDIN_ARGUMENTS_ERR);

                return (TYPE_RESULT_CODE.ABNORMAL_END);
            }

            // The target is found by the tableName argument; the DataTable's own name is not
            // consulted.
            if (false == this.m_addinData.Tables.Contains(tableName))
            {
                DataAccessError.SetSubError(ref errorInfo, ErrorCode.PROJECT_WRITE_ADDIN_DATA_NULL_ERR);

                return (TYPE_RESULT_CODE.ABNORMAL_END);
            }

            foreach(DataRow dataRow in addinTable.Rows)
            {
                // ImportRow copies each row's values and row state into the target table, leaving
                // addinTable unchanged.
                this.m_addinData.Tables[tableName].ImportRow(dataRow);
            }
            return (TYPE_RESULT_CODE.NORMAL_END);
        }

        public ushort SetToolAddinAccessory(DataTable addinTable, ref DataSet errorInfo)
        {
            // On failure errorInfo ends up with two sub-errors: the argument or missing-table code
            // from SetAddinDataTable, then the accessory code.
            ushort result = SetAddinDataTable("ACS", addinTable, ref errorInfo);

            if (TYPE_RESULT_CODE.ABNORMAL_END == result)
            {
                DataAccessError.SetSubError(ref errorInfo, ErrorCode.PROJECT_WRITE_ADDIN_ACCESSORY_NULL_ERR);
            }
            return (result);
        }

        public ushort SetToolAddinDataAddress(DataTable addinTable, ref DataSet errorInfo)
        {
            // Same pattern for the DADDR table, adding the data-address code after the inner one.
            ushort result = SetAddinDataTable("DADDR", addinTable, ref errorInfo);

            if (TYPE_RESULT_CODE.ABNORMAL_END == result)
            {
                DataAccessError.SetSubError(ref errorInfo, ErrorCode.PROJECT_WRITE_ADDIN_DATA_ADDRESS_NULL_ERR);
            }
            return (result);
        }

        public ushort SetToolAddinVersionInfo(DataTable addinTable, ref DataSet errorInfo)
        {
            // Same pattern for the VER table, adding the version-info code after the inner one.
            ushort result = SetAddinDataTable("VER", addinTable, ref errorInfo);

            if (TYPE_RESULT_CODE.ABNORMAL_END == result)
            {
                DataAccessError.SetSubError(ref errorInfo, ErrorCode.PROJECT_WRITE_ADDIN_VERSIONINFO_NULL_ERR);
            }
            return (result);
        }

        private ushort GetAddinDataTable(string tableName, out DataTable addinTable, ref DataSet errorInfo)
        {
            // The string indexer of DataTableCollection returns null when no table has that name;
            // which error code to record is left to the callers.
            addinTable = this.m_addinData.Tables[tableName];

            if (null == addinTable)
            {
                return (TYPE_RESULT_CODE.ABNORMAL_END);
            }
            return (TYPE_RESULT_CODE.NORMAL_END);
        }

        public ushort GetToolAddinAccessory(out List<DataTable> addinTableList, ref DataSet errorInfo)
        {
            // The list always gets one entry, and on failure that entry is null, so callers must
            // check the result before using it.
            addinTableList = new List<DataTable>();

            DataTable accessoryTable;
            ushort result = GetAddinDataTable("ACS", out accessoryTable, ref errorInfo);

            if (TYPE_RESULT_CODE.ABNORMAL_END == result)
            {
                DataAccessError.SetSubError(ref errorInfo, ErrorCode.PROJECT_READ_ADDIN_ACCESSORY_NULL_ERR);
            }
            addinTableList.Add(accessoryTable);

            return (result);
        }

        /// <summary>
        /// Same pattern as GetToolAddinAccessory for the DADDR table.
        /// </summary>
        public ushort GetToolAddinDataAddress(out List<DataTable> addinTableList, ref DataSet errorInfo)
        {
            addinTableList = new List<DataTable>();

            DataTable dataAddressTable;
            ushort result = GetAddinDataTable("DADDR", out dataAddressTable, ref errorInfo);

            if (TYPE_RESULT_CODE.ABNORMAL_END == result)
            {
                DataAccessError.SetSubError(ref errorInfo, ErrorCode.PROJECT_READ_ADDIN_DATA_ADDRESS_NULL_ERR);
            }
            addinTableList.Add(dataAddressTable);

            return (result);
        }

        /// <summary>
        /// Same pattern as GetToolAddinAccessory for the VER table.
        /// </summary>
        public ushort GetToolAddinVersionInfo(out List<DataTable> addinTableList, ref DataSet errorInfo)
        {
            addinTableList = new List<DataTable>();

            DataTable versionInfoTable;
            ushort result = GetAddinDataTable("VER", out versionInfoTable, ref errorInfo);

            if (TYPE_RESULT_CODE.ABNORMAL_END == result)
            {
                DataAccessError.SetSubError(ref errorInfo, ErrorCode.PROJECT_READ_ADDIN_VERSIONINFO_NULL_ERR);
            }
            addinTableList.Add(versionInfoTable);

            return (result);
        }

        /// <summary>
        /// Builds variable-length records from the add-in's setting info: each record in unitTable
        /// has its data bytes at the same index in varData. If the add-in call fails, ABNORMAL_END
        /// is returned with both lists empty.
        /// </summary>
        internal ushort GetUnitRallevikSettingInfo(bool isOneshot, out Type tableType, out List<object> unitTable, out bool isVarLen, out List<UnitVariableData> varData, out Type preType, out object preData, ref DataSet errorInfo)
        {
            tableType = typeof(UnitRallevikSettingInfo);
            isVarLen = true;
            varData = new List<UnitVariableData>();
            unitTable = new List<object>();
            preType = null;
            preData = null;

            //RALLEVIK-ADDIN初期化処理
            SortedList<ushort, byte[]> RallevikSettingInfo;
            // The add-in result is keyed by RALLEVIK ID. A SortedList enumerates the keys in ascending
            // order, so the records are emitted in that order.
            bool result = AMAddinDataIF.GetRallevikSettingInfo(out RallevikSettingInfo, ref errorInfo, TAUse.TOOL_AND_UNIT);
            // errorInfo is passed through to the add-in call, and no error code is added here on
            // failure.
            if (!result)
            {
                return (TYPE_RESULT_CODE.ABNORMAL_END);
            }

            // Unit構造体のセット
            foreach (KeyValuePair<ushort, byte[]> pair in RallevikSettingInfo)
            {
                UnitRallevikSettingInfo record = new UnitRallevikSettingInfo();

                // The add-in key is used as the ID as it is, with no 1-based shift.
                record.rallevikID = pair.Key;

                UnitVariableData recordVar = new UnitVariableData();
                recordVar.exist = true;
                recordVar.data = pair.Value;

                // recordSize counts the marshalled struct plus the variable data, minus the
                // recordSize field itself. For example, if the struct marshals to 8 bytes and
                // there are 20 data bytes, the 4-byte UInt32 field gives 8 + 20 - 4 = 24.
                record.recordSize = (UInt32)(Marshal.SizeOf(tableType) + recordVar.data.Length - Marshal.SizeOf(record.recordSize));

                unitTable.Add(record);
                varData.Add(recordVar);
            }
            return (TYPE_RESULT_CODE.NORMAL_END);
        }

        /// <summary>
        /// 構内DBに書き込むジョブ毎の構内アクセス読み込み不要フラグの配列をセットする
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="checker"></param>
        /// <returns></returns>
        private ushort SetJobsDeviceAccessReadChecker(ushort jobID, ref ReadNecessityChecker checker)
        {
            // The flag starts false, so a job with no actions, or with no qualifying transfer, is
            // marked as needing reads.
            bool isBlockAccess = false;
            // The job's actions come from m_actionsK1 in that view's order, and the first action
            // that forces a read ends the scan.
            DataRowView[] actions = m_actionsK1.FindRows(jobID);
            foreach (DataRowView action in actions)
            {
                byte rtnClassCode = (byte)action.Row.Field<ushort>("RTN_TYP_CD");
                byte rtnID = (byte)action.Row.Field<ushort>("ACT_ID");
                ushort actTypeCode = action.Row.Field<ushort>("ACT_TYP_CD");

                bool isBreak = false;
                // For action type 1, only communication type 5 can keep block access. Only its
                // DEVICE_TAG allocations are checked, and allocations of other classes are
                // skipped.
                if (1 == actTypeCode)
                {
                    // Communication and allocation rows are keyed by (job, routine class code,
                    // action ID).
                    int comIdx = m_DBCommunications.Find(new object[] { jobID, rtnClassCode, rtnID });
                    ushort comTypeCode = m_DBCommunications[comIdx].Row.Field<ushort>("COM_TYP_CD");
                    ushort maxRecordClearFlg = m_DBCommunications[comIdx].Row.Field<ushort>("MAX_REC_CLR_FG");
                    if ((5 == comTypeCode))   // Block
                    {
                        DataRowView[] allocations = m_allocationsK3.FindRows(new object[] { jobID, rtnClassCode, rtnID });
                        foreach (DataRowView allocation in allocations)
                        {
                            ushort toolAllocClassCode = allocation.Row.Field<ushort>("ALLOC_CLS_CD");
                            ushort toolAllocTagID = allocation.Row.Field<ushort>("ALLOC_DT_TG_ID");
                            ushort toolAllocID = allocation.Row.Field<ushort>("ALLOC_DT_ID");
                            if (TYPE_TOOL_DATA_CLASS.DEVICE_TAG == toolAllocClassCode)
                            {
                                // This call passes MAX_REC_CLR_FG, so a type-101 tag also needs
                                // the clear flag. A passing block action leaves isBlockAccess as
                                // it was, so the flag turns true only through a transfer
                                // operation.
                                bool result = IsBlockAccessDeviceTag(toolAllocClassCode, toolAllocTagID, toolAllocID, maxRecordClearFlg);
                                if (false == result)
                                {
                                    // 配列要素が一つでも構内読み込み不要でないと、当アクションは構内読み込み不要にできない
                                    isBlockAccess = false;
                                    isBreak = true;   // 以降アクションのチェックは不要
                                    break;
                                }
                            }
                        }
                    }
                    else  //Word, Bit, String, Fix
                    {
                        isBlockAccess = false;   // 構内読み込み必要として確定
                        // This break leaves the action loop itself, because it is not inside an
                        // inner loop.
                        break;
                    }

                }
                else if (3 == actTypeCode)   // 演算
                {
                    // Only transfers (501) between two DEVICE_TAG operands keep block access. A
                    // transfer with any other operand class is skipped and leaves the flag
                    // unchanged.
                    DataRowView[] operations = m_operationsK3.FindRows(new object[] { jobID, rtnClassCode, rtnID });
                    foreach (DataRowView operation in operations)
                    {
                        ushort operationTypeCode = operation.Row.Field<ushort>("OP_TYP_CD");
                        if (501 == operationTypeCode)  // 転送
                        {
                            ushort subClassCode = operation.Row.Field<ushort>("SUB_CLS_CD");
                            ushort subTagID = operation.Row.Field<ushort>("SUB_DT_TG_ID");
                            ushort subID = operation.Row.Field<ushort>("SUB_DT_ID");
                            ushort src1ClassCode = operation.Row.Field<ushort>("SRC1_CLS_CD");
                            ushort src1TagID = operation.Row.Field<ushort>("SRC1_DT_TG_ID");
                            ushort src1ID = operation.Row.Field<ushort>("SRC1_DT_ID");
                            if (TYPE_TOOL_DATA_CLASS.DEVICE_TAG == subClassCode && TYPE_TOOL_DATA_CLASS.DEVICE_TAG == src1ClassCode)
                            {
                                // The transfer checks use the default clear flag, so for type-101
                                // tags only the array-size rule of IsBlockAccessDeviceTag applies
                                // here.
                                bool isSubTagBlockAccess = IsBlockAccessDeviceTag(subClassCode, subTagID, subID);
                                bool isSrc1TagBlockAccess = IsBlockAccessDeviceTag(src1ClassCode, src1TagID, src1ID);
                                if (isSubTagBlockAccess && isSrc1TagBlockAccess)
                                {
                                    isBlockAccess = true;   // 構内読み込み不要として暫定仮定
                                    continue;
                                }
                                isBlockAccess = false;   // 構内読み込み必要として確定
                                isBreak = true;
                                break;
                            }
                        }
                        else  // 転送以外の演算
                        {
                            isBlockAccess = false;  // 構内読み込み必要として確定
                            isBreak = true;
                            break;
                        }
                    }
                }
                else   // 配置,演算以外
                {
                    isBlockAccess = false;   // 構内読み込み必要として確定
                    break;
                }
                // isBreak carries an inner-loop exit out to the action loop; without it, a failed
                // allocation or operation would end only the inner loop.
                if (isBreak)
                {
                    break;
                }
            }
            // Example: a job whose only action is a transfer between two static device arrays is
            // set to block access, while adding a later type-1 Word action sets it back to false.
            checker.SetAccessType(isBlockAccess);
            return TYPE_RESULT_CODE.NORMAL_END;
        }

        /// <summary>
        /// 指定されたデバイスタグがブロック構造かどうかを判定する
        /// </summary>
        /// <param name="toolDataClass"></param>
        /// <param name="toolTagID"></param>
        /// <param name="toolComponentID"></param>
        /// <returns>
        ///     true  : ブロック構造
        ///     false : ブロック構造ではない
        /// </returns>
        private bool IsBlockAccessDeviceTag(ushort toolDataClass, ushort toolTagID, ushort toolComponentID, ushort maxRecordClearFlg = TYPE_TOOL_MAX_RECORD_CLEAR.CLEAR)
        {
            // Non-device classes are never block access. A device tag needs a VALID array flag and
            // a STATIC array type, and type 101 also needs ARY_SZ to be a multiple of 16 with the
            // clear flag at CLEAR. For type 101, size 32 with CLEAR is true, size 20 is false, and
            // size 32 with another flag is false; any other type with a static array is true.
            bool isBlockAccess = false;
            if (TYPE_TOOL_DATA_CLASS.DEVICE_TAG == toolDataClass)
            {
                ushort type;
                ushort stringSize;
                GetDataTypeToolAndStringSize(toolDataClass, toolTagID, toolComponentID, out type, out stringSize);
                // The device tag row is found by tag ID alone, so the component matters only
                // through the type code read above.
                int deviceTag = m_deviceTags.Find(toolTagID);
                ushort aryfg = m_deviceTags[deviceTag].Row.Field<ushort>("ARY_FG");
                ushort arysz = m_deviceTags[deviceTag].Row.Field<ushort>("ARY_SZ");
                ushort arytypcd = m_deviceTags[deviceTag].Row.Field<ushort>("ARY_TYP_CD");
                if ((TYPE_TOOL_FLAG.VALID == aryfg) && (TYPE_TOOL_ARRAY_TYPE.STATIC == arytypcd))   // 配列指定 有 かつ 完全静的
                {
                    if ((101 == type) && (0 == (arysz % 16)) && (TYPE_TOOL_MAX_RECORD_CLEAR.CLEAR == maxRecordClearFlg))   // 型コード101は配列サイズ16単位のみOK
                    {
                        isBlockAccess = true;
                    }
                    else if (101 != type)   // 型コード101以外はOK
                    {
                        isBlockAccess = true;
                    }
                }
            }
            return isBlockAccess;
        }

        /// <summary>
        /// ビットタグに指定されたデバイスタグの該当ビットが構内DB入出力読み込み不要になっているかを判定する
        /// </summary>
        /// <param name="tagID"></param>
        /// <param name="checker"></param>
        /// <returns></returns>
        private ushort CheckBlockAccessTagComponent(byte tagID, ushort componentID, ref ReadNecessityChecker checker)
        {
            // The tag ID arrives 0-based and the view is keyed by the 1-based tool ID, so tag 0
            // looks up tool tag 1.
            ushort toolTagID = (ushort)(tagID + 1);
            int deviceTag = m_deviceTags.Find(toolTagID);
            ushort aryfg = m_deviceTags[deviceTag].Row.Field<ushort>("ARY_FG");
            ushort arytypcd = m_deviceTags[deviceTag].Row.Field<ushort>("ARY_TYP_CD");
            // Only the array flag and type are tested here, with no type or size rule as in
            // IsBlockAccessDeviceTag. For any other tag the checker is left unchanged, and
            // NORMAL_END is returned either way.
            if ((TYPE_TOOL_FLAG.VALID == aryfg) && (TYPE_TOOL_ARRAY_TYPE.STATIC == arytypcd))   // 配列指定 有 かつ 完全静的
            {
                checker.BlockAccessTagComponent(tagID, componentID);
            }
            return (TYPE_RESULT_CODE.NORMAL_END);
        }
    }
}
