/*
 * Packed 36-byte record: a two-byte unit type name length followed by a fixed 34-byte name buffer.
 */
using System.Runtime.InteropServices;

using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ProductInfo_SubVer4
    {
        public ushort sizeOfType;		/* ユニットタイプ名 文字数 */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 34)]
        public byte[] typeName;		/* ユニットタイプ名 */

    }

}
