using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
    /// <summary>
    /// フィールド名一覧取得　結果（文字セット付き）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetFieldResult2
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
        /// テーブル名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        internal byte[] TABLE_NAME;

        /// <summary>
        /// フィールド名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        internal byte[] FIELD_NAME;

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

        /// <summary>
        /// 文字セット
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        internal byte[] CHARACTER_SET;
    }
}
