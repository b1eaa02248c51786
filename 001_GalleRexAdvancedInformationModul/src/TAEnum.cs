namespace GalleRex.AdvancedInformationModule.AddinInterface
{
    public static class TAEnum
    {
         /// <summary>
         /// Interface methods document 0 as OK and 1 as NG, matching these values.
         /// </summary>
         public enum Return : int
        {
            OK = 0, // OK
            NG = 1, // NG
            /// <summary>
            /// The name the host compares results with; the same value as OK.
            /// </summary>
            IL_TA_NOERROR = 0,
        }
    }
}
