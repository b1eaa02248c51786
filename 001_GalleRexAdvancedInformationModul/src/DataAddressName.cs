namespace GalleRex.AdvancedInformationModule.AddinInterface
{
    /// <summary>
    /// Data address names that an add-in returns from GetDataAddressNames.
    /// </summary>
    public class DataAddressName
    {
    }
}
