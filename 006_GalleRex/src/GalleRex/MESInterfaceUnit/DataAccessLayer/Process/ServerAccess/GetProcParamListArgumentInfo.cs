using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
    /// <summary>
    /// プロシージャのパラメータ一覧取得　引数情報
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct GetProcParamListArgumentInfo
    {
        /// <summary>
        /// プロシージャ名
        /// </summary>
        internal string pwchProcName;

        /// <summary>
        /// プロシージャ名文字列長
        /// </summary>
        internal int lProcNameLen;

        /// <summary>
        /// レコード数
        /// </summary>
        internal IntPtr plRecSize;

        /// <summary>
        /// DBバージョン
        /// </summary>
        internal IntPtr plDBVersion;
    }
}
