namespace GalleRex.AdvancedInformationModule.AddinInterface
{
    /// <summary>
    /// Version information of an add-in.
    /// </summary>
    public class VersionInfo
    {
    }
}
