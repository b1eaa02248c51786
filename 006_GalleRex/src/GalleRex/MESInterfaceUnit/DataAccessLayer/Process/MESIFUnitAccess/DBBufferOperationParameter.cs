
namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// データベース動作状態取得・データベース動作停止・データベース動作再開処理パラメータクラス
    /// </summary>
    class DBBufferOperationParameter
    {
        #region プロパティ

        /// <summary>
        /// データベースバッファID
        /// </summary>
        internal ushort DbBufferID { get; set; }

        #endregion
    }
}
