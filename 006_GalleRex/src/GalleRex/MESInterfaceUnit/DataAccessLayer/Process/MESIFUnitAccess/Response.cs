/*
 * Reply preamble: the common Header, then a four-byte data size and a four-byte result code, with
 * no padding.
 */
using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct Response
    {
        public Header header;
        public UInt32 sizeOfData;
        public UInt32 result;
    }
}
