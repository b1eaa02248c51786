using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
    /// <summary>
    /// テーブル名一覧取得　引数情報
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetTableListArgumentInfo
    {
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
