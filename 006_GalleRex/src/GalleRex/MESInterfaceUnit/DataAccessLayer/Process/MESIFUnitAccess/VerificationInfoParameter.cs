
namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// Holds the CRC32 and update time of the project on the unit and on the SD card, side by side
    /// for comparison.
    /// </summary>
    class VerificationInfoParameter
    {
        #region プロパティ

        /// <summary>
        /// UNITのCRC32
        /// </summary>
        internal uint UnitProjCrc32 { get; set; }

        /// <summary>
        /// Unitのファイル更新時刻
        /// </summary>
        internal long UnitProjUpdateTilme { get; set; }

        /// <summary>
        /// SDカードのCRC32
        /// </summary>
        internal uint SDProjCrc32 { get; set; }

        /// <summary>
        /// SDカードのファイル更新時刻
        /// </summary>
        internal long SDProjUpdateTilme { get; set; }

        #endregion
    }
}
