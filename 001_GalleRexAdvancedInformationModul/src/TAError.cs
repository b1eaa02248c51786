namespace GalleRex.AdvancedInformationModule.AddinInterface
{
    /// <summary>
    /// One error reported by an add-in call.
    /// </summary>
    public class TAError
    {
        /// <summary>
        /// Message text shown to the user.
        /// </summary>
        public string Message { get; set; }
    }
}
