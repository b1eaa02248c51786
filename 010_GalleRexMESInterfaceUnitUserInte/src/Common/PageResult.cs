namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// ページ結果を表す。
    /// </summary>
    public enum PageResult
    {
        /// <summary> 無し </summary>
        None = 0,
        /// <summary> OK </summary>
        OK,
        /// <summary> キャンセル </summary>
        Cancel 
    }
}
