namespace GalleRex.AdvancedInformationModule.AddinInterface
{
    /// <summary>
    /// One tag (ParentKey 0) or tag component (ParentKey = its tag's key) in a MappingList.
    /// </summary>
    public class DataAddressMap
    {
        /// <summary>
        /// Data address settings binary.
        /// </summary>
        private byte[] m_separatedBin;

        /// <summary>
        /// Key of the parent tag entry; 0 for a tag.
        /// </summary>
        public uint ParentKey { get; set; }

        /// <summary>
        /// Tag ID, or component ID for a component.
        /// </summary>
        public ushort ID { get; set; }

        /// <summary>
        /// Sets the data address settings binary.
        /// </summary>
        /// <param name="separatedBin">Settings binary</param>
        public void SetSeparatedBinary(byte[] separatedBin)
        {
            m_separatedBin = separatedBin;
        }

        /// <summary>
        /// Gets the data address settings binary.
        /// </summary>
        /// <returns>Settings binary</returns>
        public byte[] GetSeparatedBinary()
        {
            return m_separatedBin;
        }
    }
}
