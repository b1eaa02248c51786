using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
    /// <summary>
    /// プロシージャ一覧取得　結果
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetProcResult
    {
        /// <summary>
        /// 予約
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        byte[] C;

        /// <summary>
        /// 予約
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        byte[] S;

        /// <summary>
        /// プロシージャ名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        internal byte[] PROC_NAME;

        /// <summary>
        /// パラメータ数
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        internal int PARAM_NUM;
    }
}
