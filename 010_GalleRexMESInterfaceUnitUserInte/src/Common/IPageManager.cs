namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// ユーザーコントロールの呼び出し元が実装するインタフェースです。
    /// </summary>
    public interface IPageManager
    {
        /// <summary>
        /// ページを変更します。
        /// </summary>
        /// <param name="pageData">ページデータ。</param>
        bool ChangePage(PageData pageData);
    }
}
