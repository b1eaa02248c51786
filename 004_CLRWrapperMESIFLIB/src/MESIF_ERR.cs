namespace CLRWrapperMESIFLIB
{
    /// <summary>
    /// Result codes of the MESIFLib calls.
    /// </summary>
    public enum MESIF_ERR : uint
    {
        /// <summary>
        /// Normal end
        /// </summary>
        GF_NORMAL = Module1.GF_NORMAL,
    }
}
