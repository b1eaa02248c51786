
/*
 * Carries the one-shot ID as an unsigned 64-bit value defaulting to 0.
 */
namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// 一括反映実行パラメータ
    /// </summary>
    class OneshotExecParameter
    {
        internal ulong OneshotID { get; set; }
    }
}
