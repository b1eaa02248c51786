
namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// SD状態取得・SD取り外し・SD要求処理パラメータクラス
    /// </summary>
    class SDCardOperationParameter
    {
        #region プロパティ

        /// <summary>
        /// SDドライブID
        /// </summary>
        internal ushort SdDriveID { get; set; }

        #endregion
    }
}
