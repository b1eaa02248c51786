/*
 * Numeric tool-side flags: a 0 and 1 switch, plus a read-only byte pair.
 */
using System;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
    static partial class PD
    {
        static partial class Tool
        {
            public static class Flag
            {
                public const UInt16 DISABLE = 0;
                public const UInt16 ENABLE = 1;

                /// <summary>
                /// フィールド名"RD_OLY_FG"
                /// </summary>
                public static class READ_ONLY_FLAG
                {
                    /// <summary>
                    /// WRITE_OK is 0 here, while Unit.Flag.WRITE_PERMISSION uses 0 for READ_ONLY.
                    /// </summary>
                    public const Byte WRITE_OK = 0;
                    public const Byte READ_ONLY = 1;
                }
            }
        }
    }
}
