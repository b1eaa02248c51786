
/*
 * Carries the lookup wait timeout as an int, defaulting to 0.
 */
namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    class UnitLookupParameter
    {
        /// <summary>
        /// 接続待ちタイムアウト時間
        /// </summary>
        internal int LookupTimeOut { get; set; }
    }
}
