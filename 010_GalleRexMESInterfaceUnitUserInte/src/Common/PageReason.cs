namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// ページ遷移の要因。
    /// </summary>
    public enum PageReason
    {
        /// <summary> 無し </summary>
        None = 0,
        /// <summary> 更新されました </summary>
        Update,
        /// <summary> キャンセル </summary>
        Cancel,
        

    }
}
