namespace CommonLayer
{
    /// <summary>
    /// 接続経路コード
    /// </summary>
    public static class Route
    {
        /// <summary>
        /// 変更元の接続経路
        /// </summary>
        public enum SourceRoute : ushort
        {
            /// <summary>経路指定なし(自動)</summary>
            AUTO = 0,
        }
    }
}
