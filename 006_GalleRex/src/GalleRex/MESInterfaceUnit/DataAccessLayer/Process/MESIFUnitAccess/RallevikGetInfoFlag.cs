namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// OK is 0 and NG is 1, by declaration order.
    /// </summary>
    internal enum RallevikGetInfoFlag
    {
        /// <summary>
        /// 処理成功
        /// </summary>
        OK,

        /// <summary>
        /// 処理失敗（ユニット間通信中）
        /// </summary>
        NG,
    }
}
