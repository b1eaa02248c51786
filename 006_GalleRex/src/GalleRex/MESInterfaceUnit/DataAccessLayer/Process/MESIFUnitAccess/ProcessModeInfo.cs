/*
 * Packed pair of tool-side and unit-side mode values, embedded in Header and at the start of the
 * progress reply.
 */
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ProcessModeInfo
    {
        public FromTool fromTool;   /* 要求元 MA-Tool（正確にはＩＦ通信の要          求元） */
        public FromUnit fromUnit;	/* 送出元 MES-IF                          */
    }
}
