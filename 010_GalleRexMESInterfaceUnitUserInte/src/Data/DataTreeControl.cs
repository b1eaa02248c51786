/*
 * Hosts a TreeView from which the user picks a data item: device tags and their elements, local,
 * global and system variables, constants, macros, date-time elements or precisions. The picked
 * node's DataTreeData is passed out through NodeSelected. A caller first sets the Show flags,
 * ColumnType and optionally InitialData or InitialSetNode, then calls LoadData to rebuild the tree
 * through a new DataHelper, and then calls SelectNode to choose the starting node. The fixed
 * category nodes are created once and reused on every reload, while their children are cleared and
 * rebuilt each time. One shared flag cancels selection changes after loading until the user
 * presses a key or a mouse button.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;


    /// <summary>
    /// データ項目Treeクラスです。
    /// </summary>
    public class DataTreeControl : UserControl
    {
        #region メンバ変数
        /// <summary>Tree</summary>
        private TreeView m_tree;

        /// <summary>データ項目Treeのノードリスト</summary>
        private Dictionary<DataTreeCategory, TreeNode> TreeNodeList;

        /// <summary>ノード選択変化受付を抑止する状態かどうか</summary>
        private bool m_ignoreSelectionChanging;

        /// <summary>データ処理ヘルパー</summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataHelper m_dataHelper;

        /// <summary>DeviceTagノードのツリーノード</summary>
        private TreeNode m_nodeDeviceTag = new TreeNode();

        /// <summary>Variableノードのツリーノード</summary>
        private TreeNode m_nodeVariable = new TreeNode();

        /// <summary>VariableLocalノードのツリーノード</summary>
        private TreeNode m_nodeVariableLocal = new TreeNode();

        /// <summary>VariableGlobalノードのツリーノード</summary>
        private TreeNode m_nodeVariableGlobal = new TreeNode();

        /// <summary>VariableSystemノードのツリーノード</summary>
        private TreeNode m_nodeVariableSystem = new TreeNode();

        /// <summary>ConstMacroノードのツリーノード</summary>
        private TreeNode m_nodeConstMacro = new TreeNode();

        /// <summary>Constノードのツリーノード</summary>
        private TreeNode m_nodeConst = new TreeNode();

        /// <summary>ConstIntegerノードのツリーノード</summary>
        private TreeNode m_nodeConstInteger = new TreeNode();

        /// <summary>ConstRealノードのツリーノード</summary>
        private TreeNode m_nodeConstReal = new TreeNode();

        /// <summary>ConstStringノードのツリーノード</summary>
        private TreeNode m_nodeConstString = new TreeNode();

        /// <summary>Macroノードのツリーノード</summary>
        private TreeNode m_nodeMacro = new TreeNode();

        /// <summary>DateTimeElemノードのツリーノード</summary>
        private TreeNode m_nodeDateTimeElem = new TreeNode();

        /// <summary>Precisionノードのツリーノード</summary>
        private TreeNode m_nodePrecision = new TreeNode();

        /// <summary>ノード選択イベント</summary>
        private DataCommon.DataTreeEventHandler da;
        #endregion メンバ変数

        #region コンストラクタ
        /// <summary>
        /// DataTreeControlクラスのデフォルトコンストラクタです。
        /// </summary>
        public DataTreeControl()
        {
            // InitializeComponent must run first because it creates m_tree and fills TreeNodeList,
            // and Initialize iterates that dictionary to give every fixed node its Tag.
            this.InitializeComponent();
            // Initialize sets the defaults that a caller can override before LoadData: display
            // flags, ColumnType, no initial data, and the selection flag cleared.
            this.Initialize();
        }
        #endregion コンストラクタ

        #region 初期化
        /// <summary>
        /// Designerで配置したコントロールを初期化します
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tree = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            //
            // m_tree
            //
            this.m_tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tree.FullRowSelect = true;
            this.m_tree.Location = new System.Drawing.Point(0, 0);
            this.m_tree.Name = "m_tree";
            this.m_tree.ShowLines = false;
            this.m_tree.Size = new System.Drawing.Size(150, 150);
            this.m_tree.TabIndex = 0;
            this.m_tree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.BeforeSelectTree);
            this.m_tree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTree);
            this.m_tree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClickTree);
            this.m_tree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDownTree);
            //
            // DataTreeControl
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.m_tree);
            this.Name = "DataTreeControl";
            this.ResumeLayout(false);

            this.TreeNodeList = new Dictionary<DataTreeCategory, System.Windows.Forms.TreeNode>()
            {
                {DataTreeCategory.DeviceTag, this.m_nodeDeviceTag},
                {DataTreeCategory.Variable, this.m_nodeVariable},
                {DataTreeCategory.VariableLocal, this.m_nodeVariableLocal},
                {DataTreeCategory.VariableGlobal, this.m_nodeVariableGlobal},
                {DataTreeCategory.VariableSystem, this.m_nodeVariableSystem},
                {DataTreeCategory.ConstMacro, this.m_nodeConstMacro},
                {DataTreeCategory.Const, this.m_nodeConst},
                {DataTreeCategory.ConstInteger, this.m_nodeConstInteger},
                {DataTreeCategory.ConstReal, this.m_nodeConstReal},
                {DataTreeCategory.ConstString, this.m_nodeConstString},
                {DataTreeCategory.Macro, this.m_nodeMacro},
                {DataTreeCategory.DateTimeElem, this.m_nodeDateTimeElem},
                {DataTreeCategory.Precision, this.m_nodePrecision},
            };
        }

        /// <summary>
        /// コントロールの内容を初期化します
        /// </summary>
        private void Initialize()
        {
            // With these defaults, a control that is loaded without further setup shows only the
            // DateTimeElem and Precision roots, in that order.
            this.ShowDeviceTag = false;
            this.ShowVariableLocal = false;
            this.ShowVariableGlobal = false;
            this.ShowVariableSystem = false;
            this.ShowConstMacro = false;
            this.ShowDateTimeElem = true;
            this.ShowPrecision = true;
            // With any column type other than FieldDefaultVal, LoadConst and LoadMacro decide
            // availability from UsableData alone, so with this default InitialData is never read
            // there.
            this.ColumnType = DataCommon.UsableData.TYPE.PreRoutineFailedSrc;
            this.InitialData = null;

            // Every fixed category node gets a DataTreeData Tag with its own category, an empty
            // name, and ID and order 0. The FindNode overloads and the key and click handlers cast
            // Tag to DataTreeData, so every node in the tree needs one; the dynamic nodes get
            // theirs from the CreateNode methods.
            foreach (KeyValuePair<DataTreeCategory,TreeNode> pair in this.TreeNodeList)
            {
                pair.Value.Tag = new DataTreeData(pair.Key, string.Empty, 0, 0, null);
               
            }
            // Selection changes are accepted until LoadData or SelectNode sets the flag.
            this.m_ignoreSelectionChanging = false;
        }

        /// <summary>
        /// オブジェクトを破棄します(MUSTルール)
        /// </summary>
        /// <param name="disposing">trueで破棄</param>
        protected override void Dispose(bool disposing)
        {
            // The helper belongs to this control and is released only on explicit disposal. The
            // field is nulled so that a later LoadData or a second Dispose call does not dispose
            // the same helper again.
            if (disposing && this.m_dataHelper != null)
            {
                this.m_dataHelper.Dispose();
                this.m_dataHelper = null;
            }

            // The base call runs in both branches, so the TreeView child and the control itself
            // are released whether or not a helper exists.
            base.Dispose(disposing);
        }
        #endregion 初期化

        #region 翻訳リソース
        /// <summary>
        /// 翻訳リソースを適用する
        /// </summary>
        private void LoadResource()
        {
            // リソースマネージャのインスタンスを取得します。
            System.Resources.ResourceManager resrc
                                = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            // リソース翻訳対象Control（当クラスも含まれる）に反映する
            GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.ResourceHelper.LoadResource(resrc, this);

            // Display names come from resource strings, keyed by the same thirteen categories as
            // TreeNodeList. The loop below reads every key through the indexer, so a category
            // added to TreeNodeList without a matching entry here would throw
            // KeyNotFoundException.
            var txtNodeDictionary = new Dictionary<DataTreeCategory, string>()
            {
                {DataTreeCategory.DeviceTag, Properties.Resources.DataTreeControl_DeviceTag},
                {DataTreeCategory.Variable, Properties.Resources.DataTreeControl_Variable},
                {DataTreeCategory.VariableLocal, Properties.Resources.DataTreeControl_VariableLocal},
                {DataTreeCategory.VariableGlobal, Properties.Resources.DataTreeControl_VariableGlobal},
                {DataTreeCategory.VariableSystem, Properties.Resources.DataTreeControl_VariableSystem},
                {DataTreeCategory.ConstMacro, Properties.Resources.DataTreeControl_ConstMacro},
                {DataTreeCategory.Const, Properties.Resources.DataTreeControl_Const},
                {DataTreeCategory.ConstInteger, Properties.Resources.DataTreeControl_ConstInteger},
                {DataTreeCategory.ConstReal, Properties.Resources.DataTreeControl_ConstReal},
                {DataTreeCategory.ConstString, Properties.Resources.DataTreeControl_ConstString},
                {DataTreeCategory.Macro, Properties.Resources.DataTreeControl_Macro},
                {DataTreeCategory.DateTimeElem, Properties.Resources.DataTreeControl_DateTimeElem},
                {DataTreeCategory.Precision, Properties.Resources.DataTreeControl_Precision},
            };

            // Node texts are assigned on every LoadData, after the tree is cleared and before the
            // category nodes are attached again.
            foreach (KeyValuePair<DataTreeCategory, TreeNode> pair in this.TreeNodeList)
            {
                pair.Value.Text = txtNodeDictionary[pair.Key];
            }
        }
        #endregion 翻訳リソース

        #region ノード選択
        /// <summary>
        /// ノード選択変化直前のイベントを処理します。
        /// </summary>
        /// <param name="sender">（未使用）</param>
        /// <param name="e">イベントデータ</param>
        private void BeforeSelectTree(object sender, TreeViewCancelEventArgs e)
        {
            // ノード選択の変化を抑止するか調べる
            if (this.m_ignoreSelectionChanging)
            {
                // While the flag is set, every selection change is cancelled, whether it comes
                // from the keyboard, the mouse or code. KeyDownTree and MouseDownTree clear the
                // flag on user input, and SelectNode clears it around its own assignment.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// キー入力イベントを処理します。
        /// </summary>
        /// <param name="sender">（未使用）</param>
        /// <param name="e">イベントデータ</param>
        private void KeyDownTree(object sender, KeyEventArgs e)
        {
            // ノードが選ばれた
            this.m_ignoreSelectionChanging = false;

            // リターンキーの入力で、葉ノードが選択された場合、ノードが選択されたイベントを発生する
            if (Keys.Return == e.KeyCode)
            {
                // Return raises the event only for a leaf, that is a node with no children.
                // Examples are a device tag element, a variable, a macro, an edit or add entry, or
                // a constant type node. Pressing Return on a parent such as a device tag does
                // nothing.
                if (this.m_tree.SelectedNode.Nodes.Count == 0)
                {
                    // The node's own Tag is passed on as it is, so subscribers receive the
                    // DataTreeData object created during LoadData, with its Value and parent link.
                    var data = (DataTreeData) this.m_tree.SelectedNode.Tag;
                    var e1 = new DataTreeEventArgs(data);
                    this.OnNodeSelected(e1);
                }
            }
            // デリートキーの入力の場合、空とみなして、ノードが選択されたイベントを発生する
            else if (Keys.Delete == e.KeyCode)
            {
                // Delete builds a new item with category None and an empty name, whatever node is
                // selected, so a subscriber receives no tree data and can treat it as a cleared
                // choice.
                var data = new DataTreeData(DataTreeCategory.None, string.Empty, 0, 0, null);
                // Subscribers that read Value get Data.Empty rather than a value taken from any
                // tree node.
                data.Value = Data.Empty;
                var e1 = new DataTreeEventArgs(data);
                this.OnNodeSelected(e1);
            }
        }

        /// <summary>
        /// マウスボタン押下イベントを処理します。
        /// </summary>
        /// <param name="sender">（未使用）</param>
        /// <param name="e">イベントデータ</param>
        private void MouseDownTree(object sender, MouseEventArgs e)
        {
            // ノードが選ばれた
            this.m_ignoreSelectionChanging = false;

            // 左ボタンあるいは右ボタンが押されたときは、入力位置に対応ノードを選択状態にすることで、
            // クリック(ボタンのリリース)までに選択状態にできるので、利便性があがる
            if ((MouseButtons.Left == e.Button) || (MouseButtons.Right == e.Button))
            {
                // GetNodeAt returns null when the press lands on empty space, and the current
                // selection is then left unchanged.
                System.Windows.Forms.TreeNode node = this.m_tree.GetNodeAt(e.Location);
                if (node != null)
                {
                    // Because the node is selected on press, MouseClickTree later finds this same
                    // node as SelectedNode and can treat the click as a pick. A right press also
                    // selects the node here, but only a left click raises the event.
                    this.m_tree.SelectedNode = node;
                }
            }
        }

        /// <summary>
        /// マウスクリックイベントを処理します。
        /// </summary>
        /// <param name="sender">（未使用）</param>
        /// <param name="e">イベントデータ</param>
        private void MouseClickTree(object sender, MouseEventArgs e)
        {
            // 左ボタンでのクリックで操作対象とする
            if (MouseButtons.Left == e.Button)
            {
                // The node under the release point is compared with the node selected on press. If
                // GetNodeAt returns null or a different node, nothing is raised.
                TreeNode node = this.m_tree.GetNodeAt(e.Location);
                // 落とした箇所に対応ノードがあり
                // MouseDown の段階で選んだノードと、Mouse Up の段階で選んだノードが同じなら、
                // 再度選びなおした扱いになる
                if (node != null && (this.m_tree.SelectedNode == node))
                {
                    // The same leaf rule applies as for the Return key, so a click on a parent
                    // raises nothing.
                    if (this.m_tree.SelectedNode.Nodes.Count == 0)
                    {
                        // As with Return, subscribers receive the node's stored DataTreeData.
                        var data = (DataTreeData) this.m_tree.SelectedNode.Tag;
                        var e1 = new DataTreeEventArgs(data);
                        this.OnNodeSelected(e1);
                    }
                }
            }
        }
        #endregion ノード選択

        #region ノードのデータ準備
        /// <summary>
        /// すべてのData内容を読み込む
        /// </summary>
        public void LoadData()
        {
            // ノード選択の変化を抑止するかどうか
            this.m_ignoreSelectionChanging = true;

            // DataHelperの破棄
            if (this.m_dataHelper != null)
            {
                // Each LoadData replaces the helper. The previous helper is disposed before its
                // reference is dropped, and all lists below come from the newly created one.
                this.m_dataHelper.Dispose();
                this.m_dataHelper = null;
            }

            // DataHelperの生成
            this.m_dataHelper = new DataHelper();

            // ツリー初期化
            this.m_tree.Nodes.Clear();

            // ノード初期化
            foreach (KeyValuePair<DataTreeCategory, TreeNode> pair in this.TreeNodeList)
            {
                // The fixed category nodes survive reloads, so their old children must be removed
                // here. Without this, a second LoadData would append every device tag, variable,
                // constant type and macro again. Collapse resets the expanded state left from the
                // previous load.
                pair.Value.Nodes.Clear();
                pair.Value.Collapse();
            }

            // Node texts are set while the category nodes are still detached from the tree.
            this.LoadResource();

            // ノードの読み込み
            if (this.ShowDeviceTag)
            {
                // Each category node is filled while it is still detached; the nodes are attached
                // to m_tree only after all loads have finished.
                this.LoadDeviceTag(this.m_nodeDeviceTag);
            }

            if (this.ShowVariableLocal)
            {
                this.LoadVariableLocal(this.m_nodeVariableLocal);
            }

            if (this.ShowVariableGlobal)
            {
                this.LoadVariableGlobal(this.m_nodeVariableGlobal);
            }

            if (this.ShowVariableSystem)
            {
                this.LoadVariableSystem(this.m_nodeVariableSystem);
            }

            if (this.ShowConstMacro)
            {
                // LoadConst puts constant type nodes under m_nodeConst and LoadMacro puts macro
                // items under m_nodeMacro. Whether either root appears is decided later by
                // AddConstMacroNodes, based on what these calls added.
                this.LoadConst();
                this.LoadMacro(this.m_nodeMacro);
            }

            if (this.ShowDateTimeElem)
            {
                this.LoadDateTimeElem(this.m_nodeDateTimeElem);
            }

            if (this.ShowPrecision)
            {
                this.LoadPrecision(this.m_nodePrecision);
            }

            // ツリーに繋ぐ
            if (this.ShowDeviceTag)
            {
                // The attach order fixes the order of the roots: DeviceTag, Variable, Const,
                // Macro, DateTimeElem, Precision, each only when shown. The fallback in SelectNode
                // picks the first of these; with the default flags that is DateTimeElem.
                this.m_tree.Nodes.Add(this.m_nodeDeviceTag);
            }

            // The Variable root only groups the others. It is attached when at least one variable
            // kind is shown, and it then receives only the enabled groups, in Local, Global,
            // System order. Example: with only ShowVariableGlobal set, the tree gets Variable with
            // the single child VariableGlobal.
            if (this.ShowVariableLocal || this.ShowVariableGlobal || this.ShowVariableSystem)
            {
                this.m_tree.Nodes.Add(this.m_nodeVariable);
                if (this.ShowVariableLocal)
                {
                    this.m_nodeVariable.Nodes.Add(this.m_nodeVariableLocal);
                }
                if (this.ShowVariableGlobal)
                {
                    this.m_nodeVariable.Nodes.Add(this.m_nodeVariableGlobal);
                }
                if (this.ShowVariableSystem)
                {
                    this.m_nodeVariable.Nodes.Add(this.m_nodeVariableSystem);
                }
            }

            // 定数とマクロは特別扱い
            if (this.ShowConstMacro)
            {
                // Unlike the other categories, Const and Macro appear only if they have content,
                // because the column type can disable every constant type or every macro.
                this.AddConstMacroNodes();
            }

            if (this.ShowDateTimeElem)
            {
                this.m_tree.Nodes.Add(this.m_nodeDateTimeElem);
            }

            if (this.ShowPrecision)
            {
                this.m_tree.Nodes.Add(this.m_nodePrecision);
            }
        }

        /// <summary>
        /// 定数とマクロのノードをツリーにつなげる
        /// </summary>
        /// <remarks>
        /// それぞれが項目を保有する場合のみ、ツリーにつなげる
        /// </remarks>
        private void AddConstMacroNodes()
        {
            // 定数を保有しているか
            if (0 < this.m_nodeConst.GetNodeCount(true))
            {
                // GetNodeCount(true) counts all descendants, and a count of 0 leaves the root out
                // entirely. Example: FieldDefaultVal with InitialData of category 101 and an
                // integer type gives Const one child and Macro none, so only Const is attached.
                this.m_tree.Nodes.Add(this.m_nodeConst);
            }

            // マクロを保有しているか
            if (0 < this.m_nodeMacro.GetNodeCount(true))
            {
                // Macro is attached on its own condition, independently of Const, so either root
                // can appear without the other.
                this.m_tree.Nodes.Add(this.m_nodeMacro);
            }
        }

        /// <summary>
        /// DeviceTagのノードを読み込む
        /// </summary>
        /// <param name="node">追加先のノード</param>
        private void LoadDeviceTag(TreeNode node)
        {
            // For each device tag from the helper, a tag node is built holding its elements
            // followed by one edit entry, and after all tags a single add entry is appended.
            // Example: two tags with three and zero elements give tag nodes with four and one
            // children, followed by the add node, three children in all.
            IList<DataHelper.DeviceTagItem> deviceTagList = this.m_dataHelper.GetDeviceTagList();
            foreach (DataHelper.DeviceTagItem deviceTag in deviceTagList)
            {
                var dataDeviceTag = new DataTreeData(DataTreeCategory.DeviceTag, deviceTag.Name, deviceTag.ID, deviceTag.Order, null);
                TreeNode nodeDeviceTag = this.CreateNodeDeviceTag(dataDeviceTag);
                node.Nodes.Add(nodeDeviceTag);

                // エレメントの読み込み
                IList<DataHelper.DeviceTagElementItem> elementList = this.m_dataHelper.GetDeviceTagElementList(deviceTag.ID);
                foreach (DataHelper.DeviceTagElementItem element in elementList)
                {
                    // Each element's data points back to its tag's data as parent, and its Value
                    // is built from both tag and element. FindNode(Data) matches requested data
                    // against this Value.
                    var dataElement = new DataTreeData(DataTreeCategory.DeviceTagElement, element.Name, element.ElementID, element.Order, dataDeviceTag);
                    dataElement.Value = DataHelper.MakeDeviceTag(deviceTag, element);
                    nodeDeviceTag.Nodes.Add(this.CreateNodeDeviceTagElement(dataElement));
                }

                // 編集ノード
                var dataEdit = new DataTreeData(DataTreeCategory.DeviceTagEdit, string.Empty, 0, 0, dataDeviceTag);
                // The edit entry has ID 0 and order 0 but is linked to its tag's data, so a
                // subscriber can tell which tag the edit belongs to.
                nodeDeviceTag.Nodes.Add(this.CreateNodeDeviceTagEdit(dataEdit));
            }

            // 追加ノード
            var dataAdd = new DataTreeData(DataTreeCategory.DeviceTagAdd, string.Empty, 0, 0, null);
            // The add entry has no parent and is always last, even when the helper returns no
            // tags, so the DeviceTag root always has at least one child.
            node.Nodes.Add(this.CreateNodeDeviceTagAdd(dataAdd));
        }

        /// <summary>
        /// VariableLocalのノードを読み込む
        /// </summary>
        /// <param name="node">追加先のノード</param>
        private void LoadVariableLocal(TreeNode node)
        {
            // Each local variable becomes a leaf whose Value is built by MakeVariableLocal. The
            // trailing edit entry is always added, so this group has a child even when there are
            // no variables.
            IList<DataHelper.VariableItem> variableList = this.m_dataHelper.GetVariableLocalList();
            foreach (DataHelper.VariableItem variable in variableList)
            {
                var dataVariable = new DataTreeData(DataTreeCategory.VariableLocal, variable.Name, variable.ID, variable.Order, null);
                dataVariable.Value = DataHelper.MakeVariableLocal(variable);
                node.Nodes.Add(this.CreateNodeVariableLocal(dataVariable));
            }

            // 編集ノード
            var dataEdit = new DataTreeData(DataTreeCategory.VariableLocalEdit, string.Empty, 0, 0, null);
            node.Nodes.Add(this.CreateNodeVariableLocalEdit(dataEdit));
        }

        /// <summary>
        /// VariableGlobalのノードを読み込む
        /// </summary>
        /// <param name="node">追加先のノード</param>
        private void LoadVariableGlobal(TreeNode node)
        {
            // The global group has the same layout as the local one, with the global helper list,
            // MakeVariableGlobal and a global edit entry.
            IList<DataHelper.VariableItem> variableList = this.m_dataHelper.GetVariableGlobalList();
            foreach (DataHelper.VariableItem variable in variableList)
            {
                var dataVariable = new DataTreeData(DataTreeCategory.VariableGlobal, variable.Name, variable.ID, variable.Order, null);
                dataVariable.Value = DataHelper.MakeVariableGlobal(variable);
                node.Nodes.Add(this.CreateNodeVariableGlobal(dataVariable));
            }

            // 編集ノード
            var dataEdit = new DataTreeData(DataTreeCategory.VariableGlobalEdit, string.Empty, 0, 0, null);
            node.Nodes.Add(this.CreateNodeVariableGlobalEdit(dataEdit));
        }

        /// <summary>
        /// VariableSystemのノードを読み込む
        /// </summary>
        /// <param name="node">追加先のノード</param>
        private void LoadVariableSystem(TreeNode node)
        {
            // System variables get no edit entry. With an empty list this group has no children,
            // and once attached it is itself a leaf.
            IList<DataHelper.VariableItem> variableList = this.m_dataHelper.GetVariableSystemList();
            foreach (DataHelper.VariableItem variable in variableList)
            {
                var dataVariable = new DataTreeData(DataTreeCategory.VariableSystem, variable.Name, variable.ID, variable.Order, null);
                dataVariable.Value = DataHelper.MakeVariableSystem(variable);
                node.Nodes.Add(this.CreateNodeVariableSystem(dataVariable));
            }
        }

        /// <summary>
        /// 定数のノードを読み込む
        /// </summary>
        private void LoadConst()
        {
            // The first availability of each constant type comes from UsableData for the current
            // ColumnType.
            bool enableInteger = DataCommon.UsableData.IsEnableConst(this.ColumnType, DataCommon.UsableData.DATA_C.NUM_);
            bool enableReal = DataCommon.UsableData.IsEnableConst(this.ColumnType, DataCommon.UsableData.DATA_C.REAL);
            bool enableString = DataCommon.UsableData.IsEnableConst(this.ColumnType, DataCommon.UsableData.DATA_C.STR_);

            // 初期値の場合は、初期選択データの型に合わせる
            if (DataCommon.UsableData.TYPE.FieldDefaultVal == this.ColumnType)
            {
                // For FieldDefaultVal the UsableData answers are discarded and rebuilt from
                // InitialData, so InitialData has to be set before LoadData for this column type.
                // Only its category and constant type are read.
                enableInteger = false;
                enableReal = false;
                enableString = false;
                ushort constDataType = this.InitialData.ConstDataType;
                switch (this.InitialData.Category)
                {
                    // For category 101, at most one type is enabled, tested in order as integer,
                    // then real, then string. Category 206 enables only the string type. Any other
                    // category leaves all three disabled.
                    case 101:
                        if (Common.DataType.IsInteger(constDataType))
                        {
                            enableInteger = true;
                        }
                        else if (Common.DataType.IsReal(constDataType))
                        {
                            enableReal = true;
                        }
                        else if (Common.DataType.IsString(constDataType))
                        {
                            enableString = true;
                        }
                        break;
                    case 206:
                        enableString = true;
                        break;
                }
            }

            // Type nodes are added in Integer, Real, String order. They keep only the Tag from
            // Initialize and never get children, so each is a leaf, and picking it passes its
            // category with an empty name and ID 0.
            if (enableInteger)
            {
                this.m_nodeConst.Nodes.Add(this.m_nodeConstInteger);
            }

            if (enableReal)
            {
                this.m_nodeConst.Nodes.Add(this.m_nodeConstReal);
            }

            if (enableString)
            {
                this.m_nodeConst.Nodes.Add(this.m_nodeConstString);
            }
        }

        /// <summary>
        /// マクロのノードを読み込む
        /// </summary>
        /// <param name="node">追加先のノード</param>
        private void LoadMacro(TreeNode node)
        {
            // Each macro to show is collected as a tree category, a display text and the code
            // later passed to MakeMacro. The list order fixes the node order under Macro.
            var macroList = new List<Tuple<DataTreeCategory, string, ushort>>();
            // Each of the six macro kinds is checked against UsableData separately for the current
            // ColumnType.
            bool enableMonitoring = DataCommon.UsableData.IsEnableMacro(this.ColumnType, DataCommon.UsableData.MCRO_C.MNTR);
            bool enableTrigger = DataCommon.UsableData.IsEnableMacro(this.ColumnType, DataCommon.UsableData.MCRO_C.TRGR);
            bool enableJob = DataCommon.UsableData.IsEnableMacro(this.ColumnType, DataCommon.UsableData.MCRO_C.JOB_);
            bool enableServer = DataCommon.UsableData.IsEnableMacro(this.ColumnType, DataCommon.UsableData.MCRO_C.SEVR);
            bool enableString = DataCommon.UsableData.IsEnableMacro(this.ColumnType, DataCommon.UsableData.MCRO_C.DSTR);
            bool enableFailed = DataCommon.UsableData.IsEnableMacro(this.ColumnType, DataCommon.UsableData.MCRO_C.FAIL);

            // 初期値の場合は、初期選択データの型に合わせる
            if (DataCommon.UsableData.TYPE.FieldDefaultVal == this.ColumnType)
            {
                enableMonitoring = false;
                enableTrigger = false;
                enableJob = false;
                enableServer = false;
                enableString = false;
                enableFailed = false;
                // Under FieldDefaultVal only the string macro can remain. It is enabled for
                // category 101 when the constant type is a string, and always for category 206.
                // Example: a category 101 value of integer type leaves no macros, so
                // AddConstMacroNodes skips the Macro root.
                ushort constDataType = this.InitialData.ConstDataType;
                switch (this.InitialData.Category)
                {
                    case 101:
                        if (Common.DataType.IsString(constDataType))
                        {
                            enableString = true;
                        }
                        break;
                    case 206:
                        enableString = true;
                        break;
                }
            }

            if (enableMonitoring)
            {
                // Each entry pairs its tree category with its own numeric code, and the entries
                // are appended in the order of these checks.
                macroList.Add(Tuple.Create(DataTreeCategory.MacroDateTriggerMonitoring, Properties.Resources.DataTreeControl_MacroDateTriggerMonitoring, (ushort) 207));
            }

            if (enableTrigger)
            {
                macroList.Add(Tuple.Create(DataTreeCategory.MacroDateTrigger, Properties.Resources.DataTreeControl_MacroDateTrigger, (ushort) 203));
            }

            if (enableJob)
            {
                macroList.Add(Tuple.Create(DataTreeCategory.MacroDateJob, Properties.Resources.DataTreeControl_MacroDateJob, (ushort) 204));
            }

            if (enableServer)
            {
                macroList.Add(Tuple.Create(DataTreeCategory.MacroDateSever, Properties.Resources.DataTreeControl_MacroDateServer, (ushort) 205));
            }

            if (enableString)
            {
                macroList.Add(Tuple.Create(DataTreeCategory.MacroDateString, Properties.Resources.DataTreeControl_MacroDateString, (ushort) 206));
            }

            if (enableFailed)
            {
                macroList.Add(Tuple.Create(DataTreeCategory.MacroFailedActionNo, Properties.Resources.DataTreeControl_MacroFailedActionNo, (ushort) 201));
            }

            // Every macro node's Value comes from MakeMacro with its code, 0 and an empty string,
            // and the node's ID and order are both 0.
            foreach (Tuple<DataTreeCategory, string, ushort> macro in macroList)
            {
                var dataMacro = new DataTreeData(macro.Item1, macro.Item2, 0, 0, null);
                dataMacro.Value = DataHelper.MakeMacro(macro.Item3, 0, string.Empty);
                node.Nodes.Add(this.CreateNodeMacro(dataMacro));
            }
        }

        /// <summary>
        /// 日時要素のノードを読み込む
        /// </summary>
        /// <param name="node">追加先のノード</param>
        private void LoadDateTimeElem(TreeNode node)
        {
            // Each tuple holds order, ID and resource text. Here order and ID are equal, from 1
            // for the year entry to 6 for the second entry.
            var elemList = new Tuple<ushort, ushort, string>[]
            {
                Tuple.Create((ushort) 1, (ushort) 1, Properties.Resources.DataTreeControl_DateTimeElem_Year),
                Tuple.Create((ushort) 2, (ushort) 2, Properties.Resources.DataTreeControl_DateTimeElem_Month),
                Tuple.Create((ushort) 3, (ushort) 3, Properties.Resources.DataTreeControl_DateTimeElem_Day),
                Tuple.Create((ushort) 4, (ushort) 4, Properties.Resources.DataTreeControl_DateTimeElem_Hour),
                Tuple.Create((ushort) 5, (ushort) 5, Properties.Resources.DataTreeControl_DateTimeElem_Minute),
                Tuple.Create((ushort) 6, (ushort) 6, Properties.Resources.DataTreeControl_DateTimeElem_Second),
            };

            foreach (Tuple<ushort, ushort, string> elem in elemList)
            {
                ushort order = elem.Item1;
                ushort id = elem.Item2;
                string name = elem.Item3;
                var dataElem = new DataTreeData(DataTreeCategory.DateTimeElem, name, id, order, null);
                // The Value combines code 301 with the element ID. FindNode(Data) routes category
                // 301 to this subtree and finds the element by Equals against this Value.
                dataElem.Value = DataHelper.MakeOperation(301, id);
                node.Nodes.Add(this.CreateNodeOperation(dataElem));
            }
        }

        /// <summary>
        /// 精度のノードを読み込む
        /// </summary>
        /// <param name="node">追加先のノード</param>
        private void LoadPrecision(TreeNode node)
        {
            // There are two entries: low with ID 1 and high with ID 2, in that order.
            var precisionList = new Tuple<ushort, ushort, string>[]
            {
                Tuple.Create((ushort) 1, (ushort) 1, Properties.Resources.DataTreeControl_Precision_Low),
                Tuple.Create((ushort) 2, (ushort) 2, Properties.Resources.DataTreeControl_Precision_High),
            };

            foreach (Tuple<ushort, ushort, string> precision in precisionList)
            {
                ushort order = precision.Item1;
                ushort id = precision.Item2;
                string name = precision.Item3;
                var dataPrecision = new DataTreeData(DataTreeCategory.Precision, name, id, order, null);
                // This follows the date-time element pattern with code 302, which FindNode(Data)
                // routes to the Precision subtree.
                dataPrecision.Value = DataHelper.MakeOperation(302, id);
                node.Nodes.Add(this.CreateNodeOperation(dataPrecision));
            }
        }

        /// <summary>
        /// DeviceTagのノードを生成する
        /// </summary>
        /// <param name="dataDeviceTag">ノードのデータ</param>
        /// <returns>生成したノード</returns>
        private TreeNode CreateNodeDeviceTag(DataTreeData dataDeviceTag)
        {
            // Every CreateNode method stores the given DataTreeData as Tag, which the key and
            // click handlers and the FindNode overloads cast back. All of them use image index 0
            // for both the normal and the selected state.
            return new TreeNode()
            {
                Tag = dataDeviceTag,
                Text = dataDeviceTag.Name,
                ImageIndex = 0,
                SelectedImageIndex = 0,
            };
        }

        /// <summary>
        /// DeviceTag追加のノードを生成する
        /// </summary>
        /// <param name="dataDeviceTagAdd">ノードのデータ</param>
        /// <returns>生成したノード</returns>
        private TreeNode CreateNodeDeviceTagAdd(DataTreeData dataDeviceTagAdd)
        {
            // The add entry takes its text from a resource string because its data name is empty.
            return new TreeNode()
            {
                Tag = dataDeviceTagAdd,
                Text = Properties.Resources.DataTreeControl_DeviceTag_Add,
                ImageIndex = 0,
                SelectedImageIndex = 0,
            };
        }

        /// <summary>
        /// DeviceTagエレメントのノードを生成する
        /// </summary>
        /// <param name="dataDeviceTagElement">ノードのデータ</param>
        /// <returns>生成したノード</returns>
        private TreeNode CreateNodeDeviceTagElement(DataTreeData dataDeviceTagElement)
        {
            return new TreeNode()
            {
                Tag = dataDeviceTagElement,
                Text = dataDeviceTagElement.Name,
                ImageIndex = 0,
                SelectedImageIndex = 0,
            };
        }

        /// <summary>
        /// DeviceTag編集のノードを生成する
        /// </summary>
        /// <param name="dataDeviceTagElementAdd">ノードのデータ</param>
        /// <returns>生成したノード</returns>
        private TreeNode CreateNodeDeviceTagEdit(DataTreeData dataDeviceTagElementAdd)
        {
            // Edit entries also take their text from resources rather than from the empty data
            // name.
            return new TreeNode()
            {
                Tag = dataDeviceTagElementAdd,
                Text = Properties.Resources.DataTreeControl_DeviceTag_Edit,
                ImageIndex = 0,
                SelectedImageIndex = 0,
            };
        }

        /// <summary>
        /// VariableLocalのノードを生成する
        /// </summary>
        /// <param name="dataVariableLocal">ノードのデータ</param>
        /// <returns>生成したノード</returns>
        private TreeNode CreateNodeVariableLocal(DataTreeData dataVariableLocal)
        {
            // Variable nodes show the name that was passed in from the helper's item.
            return new TreeNode()
            {
                Tag = dataVariableLocal,
                Text = dataVariableLocal.Name,
                ImageIndex = 0,
                SelectedImageIndex = 0,
            };
        }

        /// <summary>
        /// VariableLocal編集のノードを生成する
        /// </summary>
        /// <param name="dataVariableLocalAdd">ノードのデータ</param>
        /// <returns>生成したノード</returns>
        private TreeNode CreateNodeVariableLocalEdit(DataTreeData dataVariableLocalAdd)
        {
            // The local edit entry uses its own resource text so that it differs from the global
            // one.
            return new TreeNode()
            {
                Tag = dataVariableLocalAdd,
                Text = Properties.Resources.DataTreeControl_VariableLocal_Edit,
                ImageIndex = 0,
                SelectedImageIndex = 0,
            };
        }

        /// <summary>
        /// VariableGlobalのノードを生成する
        /// </summary>
        /// <param name="dataVariableGlobal">ノードのデータ</param>
        /// <returns>生成したノード</returns>
        private TreeNode CreateNodeVariableGlobal(DataTreeData dataVariableGlobal)
        {
            return new TreeNode()
            {
                Tag = dataVariableGlobal,
                Text = dataVariableGlobal.Name,
                ImageIndex = 0,
                SelectedImageIndex = 0,
            };
        }

        /// <summary>
        /// VariableGlobal編集のノードを生成する
        /// </summary>
        /// <param name="dataVariableGlobalAdd">ノードのデータ</param>
        /// <returns>生成したノード</returns>
        private TreeNode CreateNodeVariableGlobalEdit(DataTreeData dataVariableGlobalAdd)
        {
            return new TreeNode()
            {
                Tag = dataVariableGlobalAdd,
                Text = Properties.Resources.DataTreeControl_VariableGlobal_Edit,
                ImageIndex = 0,
                SelectedImageIndex = 0,
            };
        }

        /// <summary>
        /// VariableSystemのノードを生成する
        /// </summary>
        /// <param name="dataVariableSystem">ノードのデータ</param>
        /// <returns>生成したノード</returns>
        private TreeNode CreateNodeVariableSystem(DataTreeData dataVariableSystem)
        {
            return new TreeNode()
            {
                Tag = dataVariableSystem,
                Text = dataVariableSystem.Name,
                ImageIndex = 0,
                SelectedImageIndex = 0,
            };
        }

        /// <summary>
        /// マクロのノードを生成する
        /// </summary>
        /// <param name="dataMacro">ノードのデータ</param>
        /// <returns>生成したノード</returns>
        private TreeNode CreateNodeMacro(DataTreeData dataMacro)
        {
            // The macro node's text is the resource text collected in LoadMacro, stored as the
            // data name.
            return new TreeNode()
            {
                Tag = dataMacro,
                Text = dataMacro.Name,
                ImageIndex = 0,
                SelectedImageIndex = 0,
            };
        }

        /// <summary>
        /// 演算(日時要素・精度)のノードを生成する
        /// </summary>
        /// <param name="dataOperation">ノードのデータ</param>
        /// <returns>生成したノード</returns>
        private TreeNode CreateNodeOperation(DataTreeData dataOperation)
        {
            // Used both for date-time elements and for precisions, and shows the resource text
            // stored as the data name.
            return new TreeNode()
            {
                Tag = dataOperation,
                Text = dataOperation.Name,
                ImageIndex = 0,
                SelectedImageIndex = 0,
            };
        }

        /// <summary>
        /// ノードを選択する
        /// </summary>
        /// <remarks>
        /// Data型 InitialData 指定優先 -> DataTreeNodeData型 InitialSetNode 指定 -> 先頭ノードとする
        /// ノード選択する前に、LoadData()を実行しておくこと
        /// </remarks>
        public void SelectNode()
        {
            // ノードが選ばれた
            this.m_ignoreSelectionChanging = false;

            // The flag is cleared first so that BeforeSelectTree does not cancel the assignment
            // below. Afterwards it is set again, so the chosen node stays selected until the user
            // presses a key or a mouse button.
            TreeNode node = null;

            // データタイプ指定による選択ノードの特定
            if (this.InitialData != null)
            {
                // InitialData has priority. A node found this way is selected without being
                // expanded.
                node = this.FindNode(this.InitialData);
            }

            // 直接ノード特定指定による選択ノードの特定
            if (node == null && this.InitialSetNode != null)
            {
                // InitialSetNode is tried only when no InitialData was given or it matched no
                // node. A match is expanded, so a device tag chosen this way shows its elements.
                node = this.FindNode(this.InitialSetNode);
                // 完全特定ができる場合は、特定したノードを展開開く
                if (node != null)
                {
                    node.Expand();
                }
            }

            // ノードが見つからない場合は、先頭ノードを選択する
            if (node == null)
            {
                // The last fallback is the first root. If the tree is empty, node stays null and
                // the selection is cleared.
                if (this.m_tree.Nodes.Count > 0)
                {
                    node = this.m_tree.Nodes[0];
                }
            }

            // 選択ノード変更
            this.m_tree.SelectedNode = node;

            // ノードの変化を抑止する
            this.m_ignoreSelectionChanging = true;
        }

        /// <summary>
        /// データを提示TypeのNodeから探す
        /// </summary>
        /// <param name="initialSetNode">データを提示TypeのNodeから探す</param>
        /// <returns>見つかればNode。見つからなければnull</returns>
        private TreeNode FindNode(DataTreeNodeData initialSetNode)
        {
            // Picks the subtree to search from the requested category: device tag categories
            // search the DeviceTag root, and each variable category searches its own group.
            // Categories not listed, such as Const or the macro categories, return null, so
            // SelectNode falls back.
            TreeNode foundNode = null;

            // 要求されたカテゴリーにより
            // 接頭辞が DeviceTag, Variable, Const, Macro, DateTimeElem, Precision であるカテゴリーによるノードの検索

            // DeviceTag系
            if (DataTreeCategory.DeviceTag == initialSetNode.Category
                || DataTreeCategory.DeviceTagAdd == initialSetNode.Category
                || DataTreeCategory.DeviceTagElement == initialSetNode.Category
                || DataTreeCategory.DeviceTagEdit == initialSetNode.Category)
            {
                // Add, element and edit requests are searched in the same root as tags, because
                // those entries are created under it.
                foundNode = this.FindNode(this.m_nodeDeviceTag, initialSetNode);
            }
            // Variable系
            else if (DataTreeCategory.Variable == initialSetNode.Category)
            {
                foundNode = this.FindNode(this.m_nodeVariable, initialSetNode);
            }
            // VariableLocal系
            else if (DataTreeCategory.VariableLocal == initialSetNode.Category
                || DataTreeCategory.VariableLocalEdit == initialSetNode.Category)
            {
                foundNode = this.FindNode(this.m_nodeVariableLocal, initialSetNode);
            }
            // VariableGlobal系
            else if (DataTreeCategory.VariableGlobal == initialSetNode.Category
                    || DataTreeCategory.VariableGlobalEdit == initialSetNode.Category)
            {
                foundNode = this.FindNode(this.m_nodeVariableGlobal, initialSetNode);
            }
            // VariableSystem系
            else if (DataTreeCategory.VariableSystem == initialSetNode.Category)
            {
                foundNode = this.FindNode(this.m_nodeVariableSystem, initialSetNode);
            }
            // ConstMacro系
            else if (DataTreeCategory.ConstMacro == initialSetNode.Category)
            {
                // A ConstMacro request searches only the subtree of m_nodeConstMacro.
                foundNode = this.FindNode(this.m_nodeConstMacro, initialSetNode);
            }
            // 以下は接頭でないが
            // DateTimeElem系
            else if (DataTreeCategory.DateTimeElem == initialSetNode.Category)
            {
                foundNode = this.FindNode(this.m_nodeDateTimeElem, initialSetNode);
            }
            // Precision系
            else if (DataTreeCategory.Precision == initialSetNode.Category)
            {
                foundNode = this.FindNode(this.m_nodePrecision, initialSetNode);
            }
            return foundNode;
        }

        /// <summary>
        /// DataTreeNodeData型Dataを特定して、検索する
        /// </summary>
        /// <param name="treeNode">TreeNode</param>
        /// <param name="initialSetNode">データを提示Type</param>
        /// <returns>見つかればNode。見つからなければnull</returns>
        private TreeNode FindNode(TreeNode treeNode, DataTreeNodeData initialSetNode)
        {
            // Searches depth first, testing the node itself before its children, and returns the
            // first match. A node matches when its category equals the requested one and its ID
            // equals the request's Tag. Example: category DeviceTag with Tag 0 matches the
            // DeviceTag root itself, whose Tag from Initialize has ID 0, before any tag node is
            // reached.
            var treeData = (DataTreeData) treeNode.Tag;
            // カテゴリーとIDが一致するか比較する
            if (treeData.Category == initialSetNode.Category && treeData.ID == initialSetNode.Tag)
            {
                // 一致するノードが見つかった
                return treeNode;
            }

            // Children are searched in display order, so when two nodes share category and ID, the
            // upper one is returned.
            foreach (TreeNode childNode in treeNode.Nodes)
            {
                TreeNode foundNode = this.FindNode(childNode, initialSetNode);
                if (foundNode != null)
                {
                    return foundNode;
                }
            }
            return null;
        }

        /// <summary>
        /// Data型Dataのカテゴリーから、検索するノードを決めて検索する
        /// </summary>
        /// <param name="data">Data</param>
        /// <returns>見つかればNode。見つからなければnull</returns>
        private TreeNode FindNode(Data data)
        {
            // Routes by numeric category to the subtree built for it: 1 to DeviceTag, 4 to local,
            // 2 to global, 3 to system variables, 301 to date-time elements and 302 to precisions.
            // Category 101 is tested before DataCategory.IsMacro, so it always goes to
            // FindNodeConst. Any other category gives null.
            TreeNode foundNode = null;

            if (1 == data.Category)
            {
                foundNode = this.FindNode(this.m_nodeDeviceTag, data);
            }
            else if (4 == data.Category)
            {
                foundNode = this.FindNode(this.m_nodeVariableLocal, data);
            }
            else if (2 == data.Category)
            {
                foundNode = this.FindNode(this.m_nodeVariableGlobal, data);
            }
            else if (3 == data.Category)
            {
                foundNode = this.FindNode(this.m_nodeVariableSystem, data);
            }
            else if (101 == data.Category)
            {
                foundNode = this.FindNodeConst(data);
            }
            else if (DataCategory.IsMacro(data.Category))
            {
                foundNode = this.FindNodeMacro(data);
            }
            else if (301 == data.Category)
            {
                foundNode = this.FindNode(this.m_nodeDateTimeElem, data);
            }
            else if (302 == data.Category)
            {
                foundNode = this.FindNode(this.m_nodePrecision, data);
            }
            return foundNode;
        }

        /// <summary>
        /// Data型Dataを特定して、検索する
        /// </summary>
        /// <param name="treeNode">TreeNode</param>
        /// <param name="data">Data</param>
        /// <returns>見つかればNode。見つからなければnull</returns>
        private TreeNode FindNode(TreeNode treeNode, Data data)
        {
            // Matches on content rather than identity: a node matches when its stored Value is
            // non-null and Equals the requested data. Nodes without a Value are passed over, but
            // their children are still searched.
            var treeData = (DataTreeData) treeNode.Tag;
            Data innerData = treeData.Value;
            // データクラスに実装されたequalsメソッドで内容を比較する
            if (innerData != null && innerData.Equals(data))
            {
                // 一致するノードが見つかった
                return treeNode;
            }

            // The search is depth first in display order and returns the first matching node.
            foreach (TreeNode childNode in treeNode.Nodes)
            {
                TreeNode foundNode = this.FindNode(childNode, data);
                if (foundNode != null)
                {
                    return foundNode;
                }
            }
            return null;
        }

        /// <summary>
        /// Data型Dataを特定して、検索する(定数用)
        /// </summary>
        /// <param name="data">データ型</param>
        /// <returns>見つかればNode。見つからなければnull</returns>
        private TreeNode FindNodeConst(Data data)
        {
            // Constants have no node per value, so the result is the type group node for the
            // data's constant type. The checks run integer, then real, then string, and a type
            // that passes none gives null.
            TreeNode foundNode = null;

            // 定数は型によって決まる
            if (Common.DataType.IsInteger(data.ConstDataType))
            {
                foundNode = this.m_nodeConstInteger;
            }
            else if (Common.DataType.IsReal(data.ConstDataType))
            {
                foundNode = this.m_nodeConstReal;
            }
            else if (Common.DataType.IsString(data.ConstDataType))
            {
                foundNode = this.m_nodeConstString;
            }
            return foundNode;
        }

        /// <summary>
        /// Data型Dataを特定して、検索する(マクロ用)
        /// </summary>
        /// <param name="data">データ型</param>
        /// <returns>見つかればNode。見つからなければnull</returns>
        private TreeNode FindNodeMacro(Data data)
        {
            // Only direct children of the Macro root are scanned, and only the Data category is
            // compared. Any macro data of one category therefore maps to the same node, whatever
            // its other content, and the first matching child wins.
            TreeNode foundNode = null;

            // マクロはカテゴリーによってくくられる
            foreach (TreeNode childNode in this.m_nodeMacro.Nodes)
            {
                var treeData = (DataTreeData) childNode.Tag;
                Data innerData = treeData.Value;

                if (innerData.Category == data.Category)
                {
                    foundNode = childNode;
                    break;
                }
            }
            return foundNode;
        }
        #endregion ノードのデータ準備

        #region 本体
        /// <summary>
        /// データ項目が選択代わったときの変更イベント
        /// </summary>
        internal event DataCommon.DataTreeEventHandler NodeSelected
        {
            // Adds without a lock. It takes a snapshot of da, builds the combined delegate, and
            // installs it only if da still equals the snapshot. Example: one thread takes snapshot
            // D1, another installs D2, the first thread's exchange returns D2, and the loop
            // combines onto D2 and tries again.
            add
            {
                // 複数のスレッドから同時に登録される可能性があるため、
                // CompareExchange で da の参照が変更されていないことを確認してから置き換える
                DataCommon.DataTreeEventHandler wkDelegate = this.da;
                DataCommon.DataTreeEventHandler previousDelegate;
                do
                {
                    previousDelegate = wkDelegate;
                    var combindedDelegate
                        = (DataCommon.DataTreeEventHandler) Delegate.Combine(previousDelegate, value);
                    // CompareExchange returns the value da held before the call. Equality with the
                    // snapshot means the new delegate was written.
                    wkDelegate = System.Threading.Interlocked.CompareExchange(ref this.da, combindedDelegate,
                                                                              previousDelegate);
                } while (wkDelegate != previousDelegate);
            }

            // Removal uses the same retry loop. Delegate.Remove returns null when the last handler
            // goes, which leaves da null, so OnNodeSelected then raises nothing.
            remove
            {
                // 複数のスレッドから同時に解除される可能性があるため、
                // CompareExchange で da の参照が変更されていないことを確認してから置き換える
                DataCommon.DataTreeEventHandler wkDelegate = this.da;
                DataCommon.DataTreeEventHandler previousDelegate;
                do
                {
                    previousDelegate = wkDelegate;
                    var removedDelegate
                        = (DataCommon.DataTreeEventHandler) Delegate.Remove(previousDelegate, value);
                    wkDelegate = System.Threading.Interlocked.CompareExchange(ref this.da, removedDelegate,
                                                                              previousDelegate);
                } while (wkDelegate != previousDelegate);
            }
        }

        /// <summary>
        /// OnNodeSelectedイベントを発行する
        /// </summary>
        /// <param name="e">EventArgs</param>
        private void OnNodeSelected(DataTreeEventArgs e)
        {
            // Handlers run synchronously on the calling thread with this control as sender. With
            // no subscribers, the selection is dropped.
            if (this.da != null)
            {
                this.da(this, e);
            }
        }
        #endregion 本体

        #region プロパティ
        /// <summary>
        /// DeviceTagを表示するかどうか
        /// </summary>
        public bool ShowDeviceTag
        {
            // Read only by LoadData, so a change takes effect at the next LoadData call.
            get;
            set;
        }

        /// <summary>
        /// VariableLocalを表示するかどうか
        /// </summary>
        public bool ShowVariableLocal
        {
            get;
            set;
        }

        /// <summary>
        /// VariableGlobalを表示するかどうか
        /// </summary>
        public bool ShowVariableGlobal
        {
            get;
            set;
        }

        /// <summary>
        /// VariableSystemを表示するかどうか
        /// </summary>
        public bool ShowVariableSystem
        {
            get;
            set;
        }

        /// <summary>
        /// ConstとMacroを表示するかどうか
        /// </summary>
        public bool ShowConstMacro
        {
            // Controls both the Const and the Macro roots. Even when set, each root appears only
            // if the column type leaves it at least one child.
            get;
            set;
        }

        /// <summary>
        /// DateTimeElemを表示するかどうか
        /// </summary>
        public bool ShowDateTimeElem
        {
            get;
            set;
        }

        /// <summary>
        /// Precisionを表示するかどうか
        /// </summary>
        public bool ShowPrecision
        {
            get;
            set;
        }

        /// <summary>
        /// 呼び出し元のコラムタイプ
        /// </summary>
        /// <remarks>指定値省略で初期値 PreRoutineFailedSrc を指定扱いとして扱う</remarks>
        public DataCommon.UsableData.TYPE ColumnType
        {
            // Read by LoadConst and LoadMacro. The value FieldDefaultVal makes both of them follow
            // InitialData instead of UsableData.
            get;
            set;
        }

        /// <summary>
        /// 初期選択状態にするData
        /// </summary>
        /// <remarks>指定値省略で null を指定</remarks>
        public Data InitialData
        {
            // Only this class reads it. SelectNode searches for it first, and under
            // FieldDefaultVal LoadConst and LoadMacro read its category and constant type.
            private get;
            set;
        }

        /// <summary>
        /// DataTreeNodeにおける初期選択状態指定
        /// </summary>
        public DataTreeNodeData InitialSetNode
        {
            // Used by SelectNode only when InitialData is null or not found. It matches a node
            // whose category equals its own and whose ID equals its Tag.
            get;
            set;
        }
        #endregion プロパティ
    }
}
