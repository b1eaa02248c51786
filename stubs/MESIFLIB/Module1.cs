// Stand-in for the native DB-server library that 004's MESIFLib wraps. The real library asks a
// DB connection service to reach the database; this managed replacement opens the database itself
// through ODBC (System.Data.Odbc over unixODBC) from the DSN, user and password of the connect
// call, and takes the table, field, procedure and parameter lists from the database's own
// SQL-standard catalogue (information_schema). Only the functions 004 calls are here.
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Text;

/// <summary>
/// Functions of the DB-server library.
/// </summary>
public static class Module1
{
    #region 定数
    /// <summary>Normal end</summary>
    public const uint GF_NORMAL = 0;
    /// <summary>The handle names no open connection</summary>
    public const uint ERR_HANDLE = 0x411A0001;
    /// <summary>A column type byte of a record fetch is unknown</summary>
    public const uint ERR_DATA_TYPE = 0x411A0002;
    /// <summary>The ODBC connection could not be opened (unknown DSN, wrong user or password, no server)</summary>
    public const uint ERR_CONNECT_ODBC = 0x411AB020;
    /// <summary>ODBC error of the table list</summary>
    public const uint ERR_GETTABLELIST_ODBC = 0x411AB420;
    /// <summary>ODBC error of the field list</summary>
    public const uint ERR_GETFIELDLIST_ODBC = 0x411AC020;
    /// <summary>ODBC error of the procedure list</summary>
    public const uint ERR_GETPROCLIST_ODBC = 0x411AB620;
    /// <summary>ODBC error of the parameter list</summary>
    public const uint ERR_GETPARAMLIST_ODBC = 0x411AC120;

    /// <summary>
    /// Software version of this server side, written back on connect. From 10 on a field record
    /// may carry the character set column.
    /// </summary>
    private const ushort SERVER_SW_VERSION = 10;

    /// <summary>DB timeout [s] when the connect names none</summary>
    private const int DEFAULT_DB_TIMEOUT = 30;

    /// <summary>
    /// Table list: catalogue, schema, table name.
    /// </summary>
    private const string SQL_TABLES =
        "SELECT table_catalog, table_schema, table_name FROM information_schema.tables"
        + " WHERE table_schema NOT IN ('information_schema', 'pg_catalog')"
        + " ORDER BY table_schema, table_name";

    /// <summary>
    /// Field list of one table: catalogue, schema, table, field, type code (the standard
    /// catalogue has none), type name, length, precision, scale, character set.
    /// </summary>
    private const string SQL_FIELDS =
        "SELECT table_catalog, table_schema, table_name, column_name, NULL, data_type,"
        + " character_maximum_length, numeric_precision, numeric_scale, character_set_name"
        + " FROM information_schema.columns"
        + " WHERE table_name = ? AND table_schema NOT IN ('information_schema', 'pg_catalog')"
        + " ORDER BY table_schema, ordinal_position";

    /// <summary>
    /// Procedure list: catalogue, schema, procedure name, number of parameters.
    /// </summary>
    private const string SQL_PROCS =
        "SELECT r.routine_catalog, r.routine_schema, r.routine_name,"
        + " (SELECT COUNT(*) FROM information_schema.parameters p"
        + " WHERE p.specific_schema = r.specific_schema AND p.specific_name = r.specific_name)"
        + " FROM information_schema.routines r"
        + " WHERE r.routine_schema NOT IN ('information_schema', 'pg_catalog')"
        + " ORDER BY r.routine_schema, r.routine_name";

    /// <summary>
    /// Parameter list of one procedure: catalogue, schema, procedure, parameter, position, type
    /// code (none), type name, direction (1 in, 2 out, 3 in/out), length, precision, scale.
    /// </summary>
    private const string SQL_PARAMS =
        "SELECT p.specific_catalog, p.specific_schema, r.routine_name, p.parameter_name,"
        + " p.ordinal_position, NULL, p.data_type,"
        + " CASE p.parameter_mode WHEN 'IN' THEN 1 WHEN 'OUT' THEN 2 WHEN 'INOUT' THEN 3 ELSE 0 END,"
        + " p.character_maximum_length, p.numeric_precision, p.numeric_scale"
        + " FROM information_schema.parameters p JOIN information_schema.routines r"
        + " ON r.specific_schema = p.specific_schema AND r.specific_name = p.specific_name"
        + " WHERE r.routine_name = ? AND r.routine_schema NOT IN ('information_schema', 'pg_catalog')"
        + " ORDER BY p.specific_name, p.ordinal_position";
    #endregion

    #region メンバ
    /// <summary>
    /// One open connection and the list its last request made.
    /// </summary>
    private class Session
    {
        internal OdbcConnection Connection;
        internal int Timeout;
        internal List<object[]> Records = new List<object[]>();
        internal int Next;
    }

    /// <summary>
    /// Open connections by handle.
    /// </summary>
    private static readonly Dictionary<int, Session> m_sessions = new Dictionary<int, Session>();

    /// <summary>
    /// Last handle given out.
    /// </summary>
    private static int m_lastHandle = 0;
    #endregion

    #region 関数
    /// <summary>
    /// Initializes the library.
    /// </summary>
    public static uint ulMESIF_Init()
    {
        return GF_NORMAL;
    }

    /// <summary>
    /// Closes every connection still open.
    /// </summary>
    public static uint ulMESIF_Finalize()
    {
        lock (m_sessions)
        {
            foreach (Session session in m_sessions.Values)
            {
                session.Connection.Dispose();
            }
            m_sessions.Clear();
        }
        return GF_NORMAL;
    }

    /// <summary>
    /// Opens an ODBC connection from the DSN, user and password of the argument, writes its
    /// handle to the first int of phHandle, and the DB timeout and server version to the argument.
    /// </summary>
    public static unsafe uint ulMESIF_ConnectServerW(void** phHandle, tagMES_CONNECT_SERVER_W_ARG* pArg)
    {
        if (null == phHandle || null == pArg)
        {
            return ERR_HANDLE;
        }
        *((int*)phHandle) = 0;

        OdbcConnectionStringBuilder builder = new OdbcConnectionStringBuilder();
        builder.Dsn = ReadString(pArg->pwchDSN);
        builder["UID"] = ReadString(pArg->pwchUser);
        builder["PWD"] = ReadString(pArg->pwchPass);
        OdbcConnection connection = new OdbcConnection(builder.ConnectionString);
        try
        {
            connection.Open();
        }
        catch (OdbcException)
        {
            connection.Dispose();
            return ERR_CONNECT_ODBC;
        }

        Session session = new Session();
        session.Connection = connection;
        session.Timeout = (0 < pArg->lTimeout) ? pArg->lTimeout : DEFAULT_DB_TIMEOUT;
        int handle;
        lock (m_sessions)
        {
            handle = ++m_lastHandle;
            m_sessions.Add(handle, session);
        }
        *((int*)phHandle) = handle;
        pArg->lDBTimeout = session.Timeout;
        pArg->usSrvSWVer = SERVER_SW_VERSION;
        return GF_NORMAL;
    }

    /// <summary>
    /// Closes the connection of the handle.
    /// </summary>
    public static int ulMESIF_DisconnectServer(int hHandle)
    {
        Session session;
        lock (m_sessions)
        {
            if (!m_sessions.TryGetValue(hHandle, out session))
            {
                return (int)ERR_HANDLE;
            }
            m_sessions.Remove(hHandle);
        }
        session.Connection.Dispose();
        return (int)GF_NORMAL;
    }

    /// <summary>
    /// Reads the table list; GetRecordsW hands it out.
    /// </summary>
    public static unsafe uint ulMESIF_SendTableListRequest(int hHandle, tagMES_GET_TABLE_LIST_ARG* pArg)
    {
        return Request(hHandle, SQL_TABLES, null, ERR_GETTABLELIST_ODBC, pArg->plRecSize, pArg->plDBVersion);
    }

    /// <summary>
    /// Reads the field list of the table named in the argument.
    /// </summary>
    public static unsafe uint ulMESIF_SendFieldListRequestW(int hHandle, tagMES_GET_FIELD_LIST_W_ARG* pArg)
    {
        return Request(hHandle, SQL_FIELDS, ReadString(pArg->pwchTableName), ERR_GETFIELDLIST_ODBC, pArg->plRecSize, null);
    }

    /// <summary>
    /// Reads the procedure list.
    /// </summary>
    public static unsafe uint ulMESIF_SendProcListRequest(int hHandle, tagMES_GET_PROC_LIST_ARG* pArg)
    {
        return Request(hHandle, SQL_PROCS, null, ERR_GETPROCLIST_ODBC, pArg->plRecSize, pArg->plDBVersion);
    }

    /// <summary>
    /// Reads the parameter list of the procedure named in the argument.
    /// </summary>
    public static unsafe uint ulMESIF_SendProcParamListRequestW(int hHandle, tagMES_GET_PROCPARAM_LIST_W_ARG* pArg)
    {
        return Request(hHandle, SQL_PARAMS, ReadString(pArg->pwchProcName), ERR_GETPARAMLIST_ODBC, pArg->plRecSize, pArg->plDBVersion);
    }

    /// <summary>
    /// Packs the next records of the last list into the caller's buffer, each column in the
    /// layout its type byte gives: a 4-byte int, or a 4/32/128-byte UTF-16LE string padded with 0.
    /// </summary>
    public static unsafe uint ulMESIF_GetRecordsW(int hHandle, tagMES_GET_RECORDS_W_ARG* pArg)
    {
        Session session = Find(hHandle);
        if (null == session)
        {
            return ERR_HANDLE;
        }

        int recordSize = 0;
        for (int column = 0; column < pArg->lColumSize; column++)
        {
            int size = ColumnSize(pArg->puchDataType[column]);
            if (0 == size)
            {
                return ERR_DATA_TYPE;
            }
            recordSize += size;
        }

        int count = Math.Min(pArg->lRecordSize, session.Records.Count - session.Next);
        count = Math.Max(0, Math.Min(count, pArg->lDataBufLen / Math.Max(1, recordSize)));
        byte* data = (byte*)pArg->pvDataBuf;
        for (int record = 0; record < count; record++)
        {
            object[] values = session.Records[session.Next++];
            for (int column = 0; column < pArg->lColumSize; column++)
            {
                object value = (column < values.Length) ? values[column] : null;
                int size = ColumnSize(pArg->puchDataType[column]);
                WriteColumn(data, size, pArg->puchDataType[column], value);
                data += size;
            }
        }

        pArg->lRecordNum = count;
        pArg->lRecordSizeResult = recordSize;
        pArg->lRecordDataSize = count * recordSize;
        pArg->lNullChkDataSize = 0;
        pArg->lErrRecordNum = 0;
        pArg->lErrColumNum = 0;
        return GF_NORMAL;
    }
    #endregion

    #region 内部処理
    /// <summary>
    /// Runs one catalogue query on the handle's connection and keeps its rows for GetRecordsW.
    /// </summary>
    private static unsafe uint Request(int hHandle, string sql, string name, uint odbcError, int* plRecSize, int* plDBVersion)
    {
        Session session = Find(hHandle);
        if (null == session)
        {
            return ERR_HANDLE;
        }

        List<object[]> records = new List<object[]>();
        try
        {
            using (OdbcCommand command = new OdbcCommand(sql, session.Connection))
            {
                command.CommandTimeout = session.Timeout;
                if (null != name)
                {
                    command.Parameters.Add("name", OdbcType.NVarChar).Value = name;
                }
                using (OdbcDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        records.Add(values);
                    }
                }
            }
        }
        catch (OdbcException)
        {
            return odbcError;
        }

        session.Records = records;
        session.Next = 0;
        *plRecSize = records.Count;
        if (null != plDBVersion)
        {
            int version;
            int.TryParse(session.Connection.ServerVersion.Split('.')[0], out version);
            *plDBVersion = version;
        }
        return GF_NORMAL;
    }

    /// <summary>
    /// Open connection of the handle, or null.
    /// </summary>
    private static Session Find(int hHandle)
    {
        Session session;
        lock (m_sessions)
        {
            m_sessions.TryGetValue(hHandle, out session);
        }
        return session;
    }

    /// <summary>
    /// Reads a 0-terminated UTF-16 string; null gives an empty one.
    /// </summary>
    private static unsafe string ReadString(char* text)
    {
        return (null == text) ? string.Empty : new string(text);
    }

    /// <summary>
    /// Bytes of one column of a type byte (MESIF_TYPE): LONG 4, STRING004 4, STRING032 32,
    /// STRING128 128, 0 for an unknown type.
    /// </summary>
    private static int ColumnSize(byte type)
    {
        switch (type)
        {
            case 0x01:
                return 4;
            case 0x20:
                return 4;
            case 0x27:
                return 32;
            case 0x3F:
                return 128;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Writes one column value; NULL writes zeros, a string longer than the column is cut.
    /// </summary>
    private static unsafe void WriteColumn(byte* data, int size, byte type, object value)
    {
        for (int i = 0; i < size; i++)
        {
            data[i] = 0;
        }
        if (null == value || DBNull.Value == value)
        {
            return;
        }
        if (0x01 == type)
        {
            *((int*)data) = Convert.ToInt32(value);
            return;
        }
        byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value));
        for (int i = 0; i < Math.Min(text.Length, size); i++)
        {
            data[i] = text[i];
        }
    }
    #endregion
}
