using System.Collections.Generic;

namespace GalleRex.AdvancedInformationModule.AddinInterface
{
    /// <summary>
    /// Accessory and data address settings of one add-in, as handed between the host and the add-in.
    /// </summary>
    public class MappingList
    {
        /// <summary>
        /// Accessory settings by device ID.
        /// </summary>
        public SortedList<ushort, AccessoryMap> Accessory { get; private set; } = new SortedList<ushort, AccessoryMap>();

        /// <summary>
        /// Data address settings by key.
        /// </summary>
        public SortedList<uint, DataAddressMap> DataAddress { get; private set; } = new SortedList<uint, DataAddressMap>();

        /// <summary>
        /// Replaces the accessory settings.
        /// </summary>
        /// <param name="accessory">Accessory settings by device ID</param>
        public void SetAccessory(SortedList<ushort, AccessoryMap> accessory)
        {
            Accessory = accessory;
        }

        /// <summary>
        /// Replaces the data address settings.
        /// </summary>
        /// <param name="dataAddress">Data address settings by key</param>
        public void SetDataAddress(SortedList<uint, DataAddressMap> dataAddress)
        {
            DataAddress = dataAddress;
        }
    }
}
