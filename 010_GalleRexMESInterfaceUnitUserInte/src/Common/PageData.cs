namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// ページ情報を格納するクラス
    /// </summary>
    public class PageData
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageData() : this(PageCategory.None, 0)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageData(PageCategory category)
            : this(category, 0)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="category">格納ページに対する種別</param>
        /// <param name="order">格納ページに対する表示順</param>
        public PageData(PageCategory category, ushort order)
        {
            // The parameterless and single-argument constructors chain here, so every PageData
            // starts with order 0 unless given one, and Reason always starts as None.
            Category = category;
            Order    = order;
            // Option is not set here and stays null until a caller assigns it.
            Reason   = PageReason.None;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 格納ページに対する種別
        /// </summary>
        public PageCategory Category { get; set; }

        /// <summary>
        /// 格納ページに対する表示順
        /// </summary>
        public ushort Order { get; set; }

        /// <summary>
        /// 格納ページに対するオプション情報
        /// </summary>
        public object Option { get; set; }

        /// <summary>
        /// 格納ページでページ変更を要求する際のきっかけ
        /// </summary>
        public PageReason Reason    { get; set; }
        #endregion
    }
}
