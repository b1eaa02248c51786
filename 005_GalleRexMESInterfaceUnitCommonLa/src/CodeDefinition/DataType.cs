namespace CommonLayer
{
    /// <summary>
    /// データ型コード
    ///     The codes are those of the project data (DataType's "BIT", "WORD" ... table in the
    ///     business logic layer).
    /// </summary>
    public enum DataType : ushort
    {
        /// <summary>ビット</summary>
        BIT = 101,
        /// <summary>INT型(WORD)</summary>
        INT16 = 102,
        /// <summary>DINT型(DWORD)</summary>
        INT32 = 103,
        /// <summary>符号なしINT(UWORD)</summary>
        UINT16 = 104,
        /// <summary>符号なしDINT(UDWORD)</summary>
        UINT32 = 105,
        /// <summary>単精度浮動小数点(SINGLE)</summary>
        FLOAT = 201,
        /// <summary>倍精度浮動小数点</summary>
        DOUBLE = 202,
        /// <summary>Unicode文字列</summary>
        STRING = 301,
    }
}
