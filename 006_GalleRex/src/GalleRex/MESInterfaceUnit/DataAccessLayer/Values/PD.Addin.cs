/*
 * Translates the stored numeric codes 0, 1 and 2 into the add-in layer's TAUse values.
 */
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
    static partial class PD
    {
        internal static class Addin
        {
            /// <summary>
            /// Codes outside 0 to 2 have no entry, so using the indexer with one throws
            /// KeyNotFoundException.
            /// </summary>
            internal static readonly Dictionary<ushort, AddinLayer.Common.TAUse> taUse = new Dictionary<ushort, AddinLayer.Common.TAUse>
            {
                { 0, AddinLayer.Common.TAUse.UnUse },
                { 1, AddinLayer.Common.TAUse.Use },
                { 2, AddinLayer.Common.TAUse.Optional }
            };
        }
    }
}
