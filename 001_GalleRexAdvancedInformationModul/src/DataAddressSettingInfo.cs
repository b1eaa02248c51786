namespace GalleRex.AdvancedInformationModule.AddinInterface
{
    /// <summary>
    /// Settings of one data address (a tag component) handed to the add-in.
    /// </summary>
    public class DataAddressSettingInfo
    {
        /// <summary>
        /// Data types an add-in can handle.
        /// </summary>
        public enum RallevikDataType
        {
            Raw,
            ShortInt,
            IntegerHalf,
            SinglePath,
            SingleFloat,
            UnsignedCharacterString,
            Float,
            UnsignedParameterString,
            RealNumberPath,
            DoublePath,
            LongInt,
            DoubleFloat,
            BitRegulated,
            ColumnRegulated,
            EnumPath,
            DateTimePath,
        }

        /// <summary>
        /// Array kinds.
        /// </summary>
        public enum RallevikArrayType
        {
            Undefined,
            Fixed,
            Changeable,
        }

        /// <summary>
        /// Array size (1 when not an array).
        /// </summary>
        public uint ArraySize { get; set; }

        /// <summary>
        /// Array kind.
        /// </summary>
        public RallevikArrayType ArrayType { get; set; }

        /// <summary>
        /// First data address name (device memory start).
        /// </summary>
        public string DataAddressNameStart { get; set; }

        /// <summary>
        /// Data type.
        /// </summary>
        public RallevikDataType DataType { get; set; }

        /// <summary>
        /// String length.
        /// </summary>
        public ushort StringLength { get; set; }
    }
}
