namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
    /// <summary>
    /// データツリー必須情報（ノード情報）を保持するクラス
    /// </summary>
    public class DataTreeData
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="category">NODEカテゴリ</param>
        /// <param name="name">表示名</param>
        /// <param name="id">ID</param>
        /// <param name="order">順序</param>
        /// <param name="parent">親</param>
        public DataTreeData (DataTreeCategory category, string name, ushort id,
                             ushort order, DataTreeData parent)
        {
            // Only Value stays writable after construction; category, name, ID, order and parent
            // are fixed here, and a null parent is accepted as given.
            Category = category;
            Name     = name;
            ID       = id;
            Order    = order;
            Parent   = parent;
            // Every node starts with Data.Empty rather than null, so readers of Value can rely on
            // a non-null value unless a caller later assigns null.
            Value    = Data.Empty;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// NODEカテゴリ
        /// </summary>
        public DataTreeCategory Category { get; private set; }

        /// <summary>
        /// 表示名
        /// </summary>
        public string Name { get; private set; }
        
        /// <summary>
        /// ID
        /// </summary>
        public ushort ID { get; private set; }
        
        /// <summary>
        /// 順序
        /// </summary>
        public ushort Order { get; private set; }
        
        /// <summary>
        /// 親
        /// </summary>
        public DataTreeData Parent { get; private set; }

        /// <summary>
        /// データ値
        /// </summary>
        public Data Value { get; set; }
        #endregion
    }
}
