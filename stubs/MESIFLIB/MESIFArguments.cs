// Stand-in for the argument structs of the native DB-server library that 004's MESIFLib wraps
// (see Module1.cs). The layouts match the managed structs that 006's ServerAccessor marshals into
// them (ConnectInfoODBC and the *ArgumentInfo structs of Process/ServerAccess).
using System.Runtime.InteropServices;

/// <summary>
/// Connect argument: where and as whom to connect; the timeout and server version come back in it.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct tagMES_CONNECT_SERVER_W_ARG
{
    /// <summary>Server type</summary>
    public int lSrvType;
    /// <summary>IP address of the DB connection service (the DSN names the database here)</summary>
    public sbyte* pchIpaddr;
    /// <summary>Port number of the DB connection service</summary>
    public ushort usPort;
    /// <summary>DB user name</summary>
    public char* pwchUser;
    /// <summary>DB password</summary>
    public char* pwchPass;
    /// <summary>ODBC data source name</summary>
    public char* pwchDSN;
    /// <summary>Timeout [s]</summary>
    public int lTimeout;
    /// <summary>DB type</summary>
    public int lDBType;
    /// <summary>DB timeout [s], written back by the connect</summary>
    public int lDBTimeout;
    /// <summary>Communication cancel ID</summary>
    public byte uchComCancelID;
    /// <summary>Product type of the client</summary>
    public byte uchClientPrdctType;
    /// <summary>Software version of the client</summary>
    public ushort usClientSWVer;
    /// <summary>Software version of the server side, written back by the connect</summary>
    public ushort usSrvSWVer;
    /// <summary>Reserved</summary>
    public fixed byte cRsv[2];
}

/// <summary>
/// Table list request argument.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct tagMES_GET_TABLE_LIST_ARG
{
    /// <summary>Receives the number of records</summary>
    public int* plRecSize;
    /// <summary>Receives the database version</summary>
    public int* plDBVersion;
}

/// <summary>
/// Field list request argument.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct tagMES_GET_FIELD_LIST_W_ARG
{
    /// <summary>Table name</summary>
    public char* pwchTableName;
    /// <summary>Byte length of the table name, terminator included</summary>
    public int lTableNameLen;
    /// <summary>Receives the number of records</summary>
    public int* plRecSize;
}

/// <summary>
/// Procedure list request argument.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct tagMES_GET_PROC_LIST_ARG
{
    /// <summary>Receives the number of records</summary>
    public int* plRecSize;
    /// <summary>Receives the database version</summary>
    public int* plDBVersion;
}

/// <summary>
/// Procedure parameter list request argument.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct tagMES_GET_PROCPARAM_LIST_W_ARG
{
    /// <summary>Procedure name</summary>
    public char* pwchProcName;
    /// <summary>Byte length of the procedure name, terminator included</summary>
    public int lProcNameLen;
    /// <summary>Receives the number of records</summary>
    public int* plRecSize;
    /// <summary>Receives the database version</summary>
    public int* plDBVersion;
}

/// <summary>
/// Record fetch argument: the caller gives the column types and the buffer, the library fills
/// the next records of the list that the last request made.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct tagMES_GET_RECORDS_W_ARG
{
    /// <summary>Number of records packed by this call</summary>
    public int lRecordNum;
    /// <summary>Most records to pack in one call</summary>
    public int lRecordSize;
    /// <summary>Number of column type bytes in puchDataType</summary>
    public int lColumSize;
    /// <summary>Bytes of one packed record</summary>
    public int lRecordSizeResult;
    /// <summary>Bytes of record data packed by this call</summary>
    public int lRecordDataSize;
    /// <summary>Bytes of NULL check data (none is written)</summary>
    public int lNullChkDataSize;
    /// <summary>Record number of an error</summary>
    public int lErrRecordNum;
    /// <summary>Column number of an error</summary>
    public int lErrColumNum;
    /// <summary>Column types, one byte each (MESIF_TYPE)</summary>
    public byte* puchDataType;
    /// <summary>Data buffer</summary>
    public void* pvDataBuf;
    /// <summary>Byte length of the data buffer</summary>
    public int lDataBufLen;
}
