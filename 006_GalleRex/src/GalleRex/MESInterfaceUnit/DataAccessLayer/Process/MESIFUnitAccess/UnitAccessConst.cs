/*
 * Constants shared by the code that talks to the ES-MES interface unit: the result codes carried
 * in a response header, the value that requests execution, the idle value of the
 * running-remote-request field and the states of an operation-history sequence entry.
 */
using System;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// ES-MESインターフェースユニット処理結果（応答ヘッダの処理結果）
    /// </summary>
    internal enum ResponseStatus : uint
    {
        /// <summary>
        /// Result codes fall in separate blocks: 0 to 7, 100 to 108 and 150 to 180. A new code must
        /// take a number not yet used in this enum. The uint base lets QUEUE_FULL sit near the top
        /// of the range, far from every block.
        /// </summary>
        SUCCESS = 0x0000,
        UNSUPPORT = 0x0001,
        ESMESIFWM_UNSUPPORT = 0x0002,
        RCVERROR = 0x0003,
        PROJECT_UNMC = 0x0004,
        INTERNAL_INHIBITION = 0x0005,
        ESMESIFWM_OTHERNCONT = 0x0006,
        ECIFMW_AUTHERR = 0x0007,
        UNMOUNT = 100,
        FILEACCESSINH = 101,
        UNUPDATE = 102,
        UNFORMAT = 103,
        DISABLE = 104,
        WRITEPROTECT = 105,
        OPER_FAIL = 106,
        PARAMDATA = 107,
        INF_DB_INCOM = 108,
        ONESHOT = 150,
        FILEREAD = 151,
        FILEWRITE = 152,
        UNIT_STOP = 153,
        UNIT_RESTART = 154,
        UPDATE = 155,
        GETERROR_HISTORY = 156,
        CLR_ERROR_HISTORY = 157,
        GETEVENTLOG = 158,
        CLREVENTLOG = 159,
        STOP_DBBUF_SEND = 160,
        CLR_DB_BUF = 161,
        SD_FORMAT = 162,
        GET_ONLINE_DISP_DATA = 163,
        COMM_UTEST_STD = 164,
        COMM_UTEST_SRV = 165,
        GET_DB_TABLE_INFO = 166,
        GET_DB_FIELD_INFO = 167,
        GET_DB_PROCEDURE_INFO = 168,
        GET_DB_PROCPARAM_INFO = 169,
        GET_FWUPDATE_INFO = 170,
        FWUPDATE_PROHIBITION = 171,
        FWUPDATE_RELEASE = 172,
        GET_FAILLOG = 173,
        CLR_FAILLOG = 174,
        RALLEVIK_INSTALL = 175,
        RALLEVIK_UNINSTALL = 176,
        RALLEVIK_REGISTLICENSE = 177,
        RALLEVIK_DELETELICENSE = 178,
        RALLEVIK_TEMPREGIST = 179,
        RALLEVIK_COMM_UTEST = 180,
        /// <summary>
        /// 要求キューが一杯（-2）
        /// </summary>
        QUEUE_FULL = 0xFFFFFFFE,
    }

    /// <summary>
    /// 実行指定
    /// </summary>
    internal static class ExecType
    {
        /// <summary>
        /// 実行する
        /// </summary>
        internal const byte Exec = 1;
    }

    /// <summary>
    /// 実行中の遠隔要求
    /// </summary>
    internal static class ProcRequest
    {
        /// <summary>
        /// 遠隔要求なし
        /// </summary>
        internal const ushort MESIF_REQ_PROC_IDLE = 0;
    }

    /// <summary>
    /// 稼動履歴のシーケンス状態
    /// </summary>
    internal enum SeqLogStatus : ushort
    {
        /// <summary>
        /// The underlying type is ushort and Unknown is 0, so a freshly created or zero-filled
        /// value reads as Unknown. The other states run 1 to 6 without gaps.
        /// </summary>
        Unknown = 0,
        MessageOnly = 1,
        Recovered = 2,
        FailRecovered = 3,
        FailAndIgnored = 4,
        FailAndStopped = 5,
        RecoveryFailed = 6,
    }
}
