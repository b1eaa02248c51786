using System.Collections.Generic;

namespace GalleRex.AdvancedInformationModule.AddinInterface
{
    /// <summary>
    /// One device's accessory settings in a MappingList.
    /// </summary>
    public class AccessoryMap
    {
        /// <summary>
        /// Accessory settings binary.
        /// </summary>
        private byte[] m_separatedBin;

        /// <summary>
        /// Keys of MappingList.DataAddress entries that belong to this device.
        /// </summary>
        public List<uint> DataAddressKeys { get; } = new List<uint>();

        /// <summary>
        /// Sets the accessory settings binary.
        /// </summary>
        /// <param name="separatedBin">Settings binary</param>
        public void SetSeparatedBinary(byte[] separatedBin)
        {
            m_separatedBin = separatedBin;
        }

        /// <summary>
        /// Gets the accessory settings binary.
        /// </summary>
        /// <returns>Settings binary</returns>
        public byte[] GetSeparatedBinary()
        {
            return m_separatedBin;
        }
    }
}
