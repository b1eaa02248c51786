namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Project
{
    /// <summary>
    /// プロジェクトツリーに保持可能なデータです。
    /// </summary>
    public class ProjectTreeData
    {

        /// <summary>
        /// プロジェクトツリーデータを初期化します。
        /// </summary>
        public ProjectTreeData()
            : this(ProjectTreeCategory.None, (ushort)0)
        {
        }

        /// <summary>
        /// プロジェクトツリーデータを初期化します。
        /// </summary>
        /// <param name="category">カテゴリ列挙体</param>
        public ProjectTreeData(ProjectTreeCategory category)
            : this(category, (ushort)0)
        {
        }

        /// <summary>
        /// プロジェクトツリーデータを初期化します。
        /// </summary>
        /// <param name="category">カテゴリ列挙体</param>
        /// <param name="order">カテゴリ配列のインデックス</param>
        public ProjectTreeData(ProjectTreeCategory category, ushort order)
        {
            // Every constructor ends here, so a new entry always starts with no linked row and,
            // unless given, category None and order 0.
            Category = category;
            // Order is a ushort index into the category's array, so it cannot be negative and tops
            // out at 65535.
            Order = order;
            // Row stays null until a caller links one, so readers must handle an entry with no
            // data row.
            Row = null;
        }


        /// <summary>
        /// カテゴリを取得/設定します。
        /// </summary>
        public ProjectTreeCategory Category
        {
            get;
            set;
        }

        /// <summary>
        /// インデックスを取得/設定します。
        /// </summary>
        public ushort Order
        {
            get;
            set;
        }

        /// <summary>
        /// 対応するデータへの参照用行を取得/設定します。
        /// </summary>
        public System.Data.DataRow Row
        {
            get;
            set;
        }
    }
}
