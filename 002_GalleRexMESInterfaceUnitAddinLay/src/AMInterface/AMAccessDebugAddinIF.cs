namespace GalleRex.MESInterfaceUnit.AddinLayer.AMInterface
{
    /// <summary>
    /// Result codes of the unit access calls (0: OK, 1: NG) as the diagnosis code compares them.
    /// </summary>
    public static class AMAccessDebugAddinIF
    {
        /// <summary>正常</summary>
        public const ushort AMOK = 0;
        /// <summary>異常</summary>
        public const ushort AMNG = 1;
    }
}
