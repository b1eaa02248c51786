using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
    /// <summary>
    /// プロシージャのパラメータ一覧取得　結果
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetProcParamResult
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
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        internal byte[] PROC_NAME;

        /// <summary>
        /// パラメータ名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        internal byte[] PARAM_NAME;

        /// <summary>
        /// パラメータID
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        internal int PARAM_ID;

        /// <summary>
        /// データ型
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        internal int DATA_TYPE;

        /// <summary>
        /// データ型名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        internal byte[] DATA_TYPE_NAME;

        /// <summary>
        /// 入出力方向
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        internal int DIRECTION;

        /// <summary>
        /// 長さ
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        internal int LENGTH;

        /// <summary>
        /// 精度
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        internal int PRECISION;

        /// <summary>
        /// スケール
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        internal int SCALE;
    }
}
