namespace GalleRex.AdvancedInformationModule.AddinInterface
{
    /// <summary>
    /// Summary of one accessory's settings.
    /// </summary>
    public class AccessorySummary
    {
        /// <summary>
        /// Communication route text; null when the add-in does not define one.
        /// </summary>
        public string CommunicationRoute { get; set; }
    }
}
