using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Import
{
    /// <summary>
    /// ImportのTreeに対するデータを保持します。
    /// </summary>
    public class ImportTreeData
    {
        /// <summary>
        /// データ種別
        /// </summary>
        public ushort Category { get; set; }

        /// <summary>
        /// ＩＤ
        /// </summary>
        public ushort ID { get; set; }

        /// <summary>
        /// 親のデータ種別
        /// </summary>
        public ushort ParentCategory { get; set; }

        /// <summary>
        /// 親のＩＤ
        /// </summary>
        public ushort ParentID { get; set; }

        /// <summary>
        /// オーダー
        /// </summary>
        public ushort Order { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 重複する場合の処理の種類
        /// </summary>
        public ushort Method { get; set; }

        /// <summary>
        /// 割付先のＩＤ
        /// </summary>
        public ushort ResultID { get; set; }

        /// <summary>
        /// 割付先の親のデータ種別
        /// </summary>
        public ushort ResultParentCategory { get; set; }

        /// <summary>
        /// 割付先の親のＩＤ
        /// </summary>
        public ushort ResultParentID { get; set; }

        /// <summary>
        /// インポートノード
        /// </summary>
        public TreeNode ImportNode { get; set; }

        /// <summary>
        /// ツリーの参照状態を取得または設定する。
        /// </summary>
        public ImportReferenceState ReferenceState { get; set; }

        /// <summary>
        /// ImportTreeDataコンストラクタ
        /// </summary>
        public ImportTreeData()
        {
            // All IDs and categories start at 0, and Name starts empty rather than null. Code that
            // reads an unset entry therefore never meets a null string.
            this.Category = 0;
            this.ID = 0;
            this.ParentCategory = 0;
            this.ParentID = 0;
            this.Order = 0;
            this.Name = string.Empty;
            this.Method = 0;
            this.ResultID = 0;
            this.ResultParentCategory = 0;
            this.ResultParentID = 0;
            // No tree node is linked until one is assigned, so readers must allow for null.
            this.ImportNode = null;
            // New entries start in the Node reference state until the import tree assigns a
            // different state.
            this.ReferenceState = ImportReferenceState.Node;
        }
    }
}
