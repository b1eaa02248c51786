namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// 入室退室処理を実装したコントロールを載せるフォームのインタフェースです。
    /// </summary>
    public interface IPageForm
    {
        /// <summary>
        /// 入室退室処理を実装したコントロール
        /// </summary>
        IPageControl DiagnosePage { get; set; }
    }
}
