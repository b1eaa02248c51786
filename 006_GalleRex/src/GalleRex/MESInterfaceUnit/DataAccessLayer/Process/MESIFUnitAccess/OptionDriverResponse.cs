/*
 * Four-byte packed reply of two ushorts: a driver id at offset 0 and a cause code at offset 2.
 */
using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    // オプションドライバダウンロード時の応答
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct OptionDriverResponse
    {
        public UInt16 optionId;		/* オプションドライバID */
        public UInt16 cause;			/* 充足不可の場合の原因 */
    }
}
