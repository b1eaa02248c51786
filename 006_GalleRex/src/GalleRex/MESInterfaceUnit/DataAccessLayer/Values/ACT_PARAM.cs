/*
 * Declares one UInt16 constant under PD.ACT_PARAM, which callers compile in by value.
 */
using System;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
    static partial class PD
    {
        internal static class ACT_PARAM
        {
            public const UInt16 ACT_DB_STRD_RTN = 41313;
        }
    }
}
