namespace CommonLayer
{
    /// <summary>
    /// 対象装置の設定領域コード
    /// </summary>
    public static class Area
    {
        /// <summary>
        /// マルチCPU番号コード
        /// </summary>
        public enum CpuTypeCode : ushort
        {
            /// <summary>マルチCPU非対象(単一CPU)</summary>
            MULTIPLE_SINGLE_CPU = 0,
        }
    }
}
