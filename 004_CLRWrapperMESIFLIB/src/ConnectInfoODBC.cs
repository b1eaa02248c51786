using System;
using System.Runtime.InteropServices;

namespace CLRWrapperExportDLLOP
{
    /// <summary>
    /// DB connection info handed to MESIFLib.ConnectServer. Same layout as the library's connect
    /// argument (tagMES_CONNECT_SERVER_W_ARG); the library writes lDBTimeout and usSrvSWVer back.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct ConnectInfoODBC
    {
        /// <summary>
        /// Server type (MESIF_SRV)
        /// </summary>
        public int lSrvType;
        /// <summary>
        /// IP address
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)]
        public string pchIpaddr;
        /// <summary>
        /// Port number
        /// </summary>
        public UInt16 usPort;
        /// <summary>
        /// DB user name
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwchUser;
        /// <summary>
        /// DB password
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwchPass;
        /// <summary>
        /// Data source name
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwchDSN;
        /// <summary>
        /// Timeout
        /// </summary>
        public int lTimeout;
        /// <summary>
        /// DB type
        /// </summary>
        public int lDBType;
        /// <summary>
        /// DB timeout
        /// </summary>
        public int lDBTimeout;
        /// <summary>
        /// Communication cancel ID
        /// </summary>
        public Byte uchComCancelID;
        /// <summary>
        /// Product type of the client program
        /// </summary>
        public Byte uchClientPrdctType;
        /// <summary>
        /// Software version of the client program
        /// </summary>
        public UInt16 usClientSWVer;
        /// <summary>
        /// Software version of the server program
        /// </summary>
        public UInt16 usSrvSWVer;
        /// <summary>
        /// Reserved
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] cRsv;
    }
}
