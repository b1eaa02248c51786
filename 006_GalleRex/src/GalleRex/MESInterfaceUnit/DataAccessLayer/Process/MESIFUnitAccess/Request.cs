/*
 * Request preamble: the common Header followed by a four-byte data size, with no padding between
 * them.
 */
using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct Request
    {
        public Header header;
        public UInt32 sizeOfData;
    }
}
