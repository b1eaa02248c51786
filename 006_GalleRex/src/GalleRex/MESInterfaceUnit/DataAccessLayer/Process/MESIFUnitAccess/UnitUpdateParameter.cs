
/*
 * Carries three byte values from a unit update, for the same-project flag, the batch-apply state
 * and the network-change flag, each defaulting to 0.
 */
namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    class UnitUpdateParameter
    {
        #region プロパティ

        /// <summary>
        /// 同一プロジェクトフラグ
        /// </summary>
        internal byte IsSameProject { get; set; }

        /// <summary>
        /// 一括反映状態
        /// </summary>
        internal byte UnitStatus { get; set; }

        /// <summary>
        /// ネットワーク構成変更有無
        /// </summary>
        internal byte IsChangeNetwork { get; set; }

        #endregion

    }
}
