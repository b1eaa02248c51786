namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// ページフォームに載せる、入室退室処理を実装したコントロールのインタフェースです。
    /// </summary>
    public interface IPageControl
    {
        /// <summary>
        /// ページを抜けられるか判定します。
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        bool CanLeavePage(object sender);

        /// <summary>
        /// ページを抜ける処理を行います。
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        void LeavePage(object sender);

        /// <summary>
        /// ページの終了理由
        /// </summary>
        PageResult PageResult { get; }

        /// <summary>
        /// ページを破棄します。
        /// </summary>
        void Dispose();
    }
}
