/*
 * A WinForms user control that shows a two-level tree: six category nodes, each holding leaf nodes
 * tagged with a numeric operation code, and that raises NodeSelected when the user confirms a
 * leaf. Callers set InitialValue, call LoadData to rebuild the leaves and apply localized
 * captions, then call SelectNode to highlight the leaf whose code equals InitialValue, or the
 * first category otherwise. Pressing Enter on a leaf, or left-clicking a leaf, raises the event
 * with that leaf's code, while Delete raises it with 0. MouseDown moves the selection to the node
 * under the cursor before MouseClick runs, and MouseClick depends on that order. The six category
 * nodes are created once and reused by every LoadData call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.ActionCommon;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// Tree control for choosing an operation type.
    /// </summary>
    public class OperationTreeControl : UserControl
    {
        // Member variable
        private TreeView m_tree;
        /// <summary>
        /// Category root nodes: Initialize creates them once, LoadData replaces their children on
        /// each call, and LoadResource sets their captions; they carry no Tag, which is how the
        /// handlers and FindNode tell them apart from leaves.
        /// </summary>
        private TreeNode m_nodeAssign;
        private TreeNode m_nodeArithmetic;
        private TreeNode m_nodeString;
        private TreeNode m_nodeBit;
        private TreeNode m_nodeDateTime;
        private TreeNode m_nodeConvert;

        /// <summary>
        /// Raised with the chosen leaf's operation code, or with 0 when Delete is pressed;
        /// OnNodeSelected is the only place that invokes it.
        /// </summary>
        internal event OperationTreeEventHandler NodeSelected;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public OperationTreeControl()
        {
            this.InitializeComponent();
            // Initialize must run after InitializeComponent and before any LoadData call, because
            // LoadData clears and fills the category nodes it creates.
            this.Initialize();
        }

        /// <summary>
        /// Designer component initialization
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tree = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // m_tree 
            // 
            this.m_tree.Dock = DockStyle.Fill;
            this.m_tree.FullRowSelect = true;
            this.m_tree.Location = new System.Drawing.Point(0, 0);
            this.m_tree.Name = "m_tree";
            this.m_tree.ShowLines = false;
            this.m_tree.Size = new System.Drawing.Size(150, 150);
            this.m_tree.TabIndex = 0;
            this.m_tree.KeyDown += new KeyEventHandler(KeyDownTree);
            this.m_tree.MouseClick += new MouseEventHandler(MouseClickTree);
            this.m_tree.MouseDown += new MouseEventHandler(MouseDownTree);

            // 
            // OperationTreeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.m_tree);
            this.Name = "OperationTreeControl";
            this.ResumeLayout(false);

        }
        #endregion

        #region Initialize
        /// <summary>
        /// Initialize
        /// </summary>
        private void Initialize()
        {
            // 0 means "no preselection": SelectNode only searches for a leaf when the value is
            // non-zero, and no leaf in this tree uses code 0.
            this.InitialValue = 0;
            // Assignment
            this.m_nodeAssign = new TreeNode();

            // arithmetic operation
            this.m_nodeArithmetic = new TreeNode();

            // String operation
            this.m_nodeString = new TreeNode();

            // bit operation
            this.m_nodeBit = new TreeNode();

            // DateTime operation
            this.m_nodeDateTime = new TreeNode();

            // conversion
            this.m_nodeConvert = new TreeNode();
        }

        /// <summary>
        /// Read resources
        /// </summary>
        private void LoadResource()
        {
            // Captions come from the project's resource class; the helper applies resources to the
            // control itself before the category node texts are set below.
            System.Resources.ResourceManager res = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.ResourceHelper.LoadResource(res, this);

            // Assignment
            this.m_nodeAssign.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.OperationTreeControl_Assign;

            // arithmetic operation
            this.m_nodeArithmetic.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.OperationTreeControl_Arithmetic;

            // String operation
            this.m_nodeString.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.OperationTreeControl_String;

            // bit operation
            this.m_nodeBit.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.OperationTreeControl_Bit;

            // DateTime operation
            this.m_nodeDateTime.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.OperationTreeControl_DateTime;

            // conversion
            this.m_nodeConvert.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.OperationTreeControl_Convert;
        }
        #endregion

        #region TreeControl control from outside

        /// <summary>
        /// KeyDown
        /// </summary>
        private void KeyDownTree(object sender, KeyEventArgs e)
        {
            // Enter only confirms a leaf; on a category node the child-count check below skips the
            // event, so Enter there does nothing.
            if (Keys.Return == e.KeyCode)
            {
                // Choose EnterKey
                if (0 == this.m_tree.SelectedNode.Nodes.Count)
                {
                    // Select according to the end node (except for root node)
                    UInt16 key = (UInt16)this.m_tree.SelectedNode.Tag;
                    // The leaf's Tag holds the code boxed as UInt16 by CreateNode, so the unboxing
                    // cast matches; e.g. the Minus leaf under the arithmetic category yields 2.
                    OperationTreeEventArgs tgArgs = new OperationTreeEventArgs(key);
                    this.OnNodeSelected(tgArgs);
                }
            }
            else if(Keys.Delete == e.KeyCode)
            {
                // Select Delete Key
                OperationTreeEventArgs tgArgs = new OperationTreeEventArgs(0);
                // Delete sends 0 no matter which node is selected, and 0 is not the code of any
                // leaf, so handlers can tell this case apart from a real choice.
                this.OnNodeSelected(tgArgs);
            }
        }

        /// <summary>
        /// MouseDown
        /// </summary>
        private void MouseDownTree(object sender, MouseEventArgs e)
        {
            // Both the left and right buttons move the selection, so a right-click also highlights
            // the node under the cursor, although only the left button can raise the event.
            if (MouseButtons.Left == e.Button || MouseButtons.Right == e.Button)
            {
                TreeNode nodeParam = this.m_tree.GetNodeAt(e.Location);
                // GetNodeAt returns null for clicks on empty space below or beside the nodes, and
                // then the current selection stays as it was.
                if (nodeParam != null)
                {
                    this.m_tree.SelectedNode = nodeParam;
                }
            }
        }
        
        /// <summary>
        /// MouseClick
        /// </summary>
        private void MouseClickTree(object sender, MouseEventArgs e)
        {
            // Right clicks never raise NodeSelected; they only change the selection in
            // MouseDownTree.
            if (MouseButtons.Left == e.Button)
            {
                // Because MouseDown runs before MouseClick and has already selected this node, the
                // reference check below is true on the first left click, so a single click on a
                // leaf raises the event.
                TreeNode nodeParam = this.m_tree.GetNodeAt(e.Location);
                if (nodeParam != null)
                {
                    // Select an existing node
                    // Select according to the end node (except for root node)
                    if (Object.ReferenceEquals(this.m_tree.SelectedNode, nodeParam)
                        && 0 == this.m_tree.SelectedNode.Nodes.Count)
                    {
                        // When clicked on the element name while it is selected, also select it
                        UInt16 key = (UInt16)this.m_tree.SelectedNode.Tag;
                        // Category nodes are excluded by the child-count test, so only leaves with
                        // a UInt16 Tag reach the cast above.
                        OperationTreeEventArgs tgArgs = new OperationTreeEventArgs(key);
                        this.OnNodeSelected(tgArgs);
                    }
                }
            }
        }
        #endregion TreeControl control from outside

        #region Methods from outside

        /// <summary>
        /// Data load
        /// </summary>
        public void LoadData()
        {
            // All node cleared
            this.m_tree.Nodes.Clear();
            // The child lists must be cleared because the category nodes are reused; without this,
            // every LoadData call would append a second copy of each leaf.
            this.m_nodeAssign.Nodes.Clear();
            this.m_nodeArithmetic.Nodes.Clear();
            this.m_nodeString.Nodes.Clear();
            this.m_nodeBit.Nodes.Clear();
            this.m_nodeDateTime.Nodes.Clear();
            this.m_nodeConvert.Nodes.Clear();

            // Collapse the root nodes
            this.m_nodeAssign.Collapse();
            // Collapsing the reused category nodes resets any expansion left from an earlier load,
            // so after a reload only the six categories are visible.
            this.m_nodeArithmetic.Collapse();
            this.m_nodeString.Collapse();
            this.m_nodeBit.Collapse();
            this.m_nodeDateTime.Collapse();
            this.m_nodeConvert.Collapse();

            // Assignment
            this.LoadAssign(this.m_nodeAssign);
            // The order of these Add calls sets the display order and the order in which FindNode
            // searches, with the Assign category first.
            this.m_tree.Nodes.Add(this.m_nodeAssign);

            // arithmetic operation
            this.LoadArithmetic(this.m_nodeArithmetic);
            this.m_tree.Nodes.Add(this.m_nodeArithmetic);

            // String operation
            this.LoadString(this.m_nodeString);
            this.m_tree.Nodes.Add(this.m_nodeString);

            // bit operation
            this.LoadBit(this.m_nodeBit);
            this.m_tree.Nodes.Add(this.m_nodeBit);

            // DateTime operation
            this.LoadDateTime(this.m_nodeDateTime);
            this.m_tree.Nodes.Add(this.m_nodeDateTime);

            // conversion
            this.LoadConvert(this.m_nodeConvert);
            this.m_tree.Nodes.Add(this.m_nodeConvert);

            // Captions are applied last, after the nodes are in the tree; CreateNode has already
            // given the leaf texts from resources, so this step only affects the category nodes
            // and the control.
            this.LoadResource();
        }

        /// <summary>
        /// Establish selected settings, and choose the corresponding node
        /// </summary>
        public void SelectNode()
        {
            // Call this after LoadData; on an empty tree both branches find nothing and the
            // selection is set to null.
            TreeNode selectNode = null;

            // Select the node corresponding to the initial value
            if (0 != this.InitialValue)
            {
                // This is a depth-first search in display order that returns the first node whose
                // Tag equals the value, e.g. InitialValue 303 matches the DateDiff leaf under the
                // DateTime category.
                selectNode = this.FindNode(this.InitialValue);
            }
            if (null == selectNode && this.m_tree.Nodes.Count > 0)
            {
                // This fallback also covers a non-zero InitialValue that matches no leaf, e.g.
                // 999, and then the first category (Assign) is selected instead.
                selectNode = this.m_tree.Nodes[0];
            }

            // Select
            this.m_tree.SelectedNode = selectNode;
        }

        #endregion Methods from outside

        #region Method of adding a node
        /// <summary>
        /// Assignment
        /// </summary>
        private void LoadAssign(TreeNode node)
        {
            // Each tuple pairs an operation code with its leaf caption; Assign has the single code
            // 501.
            Tuple<UInt16, string>[] tupleOperation =
            {
                Tuple.Create((UInt16)501, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_Assign),
            };

            foreach (Tuple<UInt16, string> params2 in tupleOperation)
            {
                node.Nodes.Add(this.CreateNode(params2.Item1, params2.Item2));
            }
        }

        /// <summary>
        /// arithmetic operation
        /// </summary>
        private void LoadArithmetic(TreeNode node)
        {
            // The codes are grouped by category in blocks: arithmetic 1–5, string 101–108, bit
            // 201–205, DateTime 301–303, conversion 401–404, assignment 501; FindNode and the
            // event handlers depend on each code being unique across the whole tree.
            Tuple<UInt16, string>[] tupleOperation =
            {
                Tuple.Create((UInt16)1, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_Plus),
                Tuple.Create((UInt16)2, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_Minus),
                Tuple.Create((UInt16)3, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_Mul),
                Tuple.Create((UInt16)4, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_Div),
                Tuple.Create((UInt16)5, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_Mod)
            };

            // Leaves are added in array order, which is also their display order under the
            // category.
            foreach (Tuple<UInt16, string> params2 in tupleOperation)
            {
                node.Nodes.Add(this.CreateNode(params2.Item1, params2.Item2));
            }
        }

        /// <summary>
        /// String operation
        /// </summary>
        private void LoadString(TreeNode node)
        {
            Tuple<UInt16, string>[] tupleOperation =
            {
                Tuple.Create((UInt16)101, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_Concat),
                Tuple.Create((UInt16)102, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_Length),
                Tuple.Create((UInt16)103, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_Right),
                Tuple.Create((UInt16)104, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_Left),
                Tuple.Create((UInt16)105, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_Upper),
                Tuple.Create((UInt16)106, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_Lower),
                Tuple.Create((UInt16)107, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_RTrim),
                Tuple.Create((UInt16)108, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_LTrim)
            };

            foreach (Tuple<UInt16, string> params2 in tupleOperation)
            {
                node.Nodes.Add(this.CreateNode(params2.Item1, params2.Item2));
            }
        }

        /// <summary>
        /// bit operation
        /// </summary>
        private void LoadBit(TreeNode node)
        {
            Tuple<UInt16, string>[] tupleOperation =
            {
                Tuple.Create((UInt16)201, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_And),
                Tuple.Create((UInt16)202, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_Or),
                Tuple.Create((UInt16)203, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_Xor),
                Tuple.Create((UInt16)204, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_RShift),
                Tuple.Create((UInt16)205, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_LShift)
            };

            foreach (Tuple<UInt16, string> params2 in tupleOperation)
            {
                node.Nodes.Add(this.CreateNode(params2.Item1, params2.Item2));
            }
        }

        /// <summary>
        /// DateTime operation
        /// </summary>
        private void LoadDateTime(TreeNode node)
        {
            Tuple<UInt16, string>[] tupleOperation =
            {
                Tuple.Create((UInt16)301, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_DateAdd),
                Tuple.Create((UInt16)302, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_DateElem),
                Tuple.Create((UInt16)303, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_DateDiff)
            };

            foreach (Tuple<UInt16, string> params2 in tupleOperation)
            {
                node.Nodes.Add(this.CreateNode(params2.Item1, params2.Item2));
            }
        }

        /// <summary>
        /// conversion
        /// </summary>
        private void LoadConvert(TreeNode node)
        {
            Tuple<UInt16, string>[] tupleOperation =
            {
                Tuple.Create((UInt16)401, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_Str2Int),
                Tuple.Create((UInt16)402, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_Str2Real),
                Tuple.Create((UInt16)403, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_Int2Str),
                Tuple.Create((UInt16)404, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_OperationType_Real2Str)
            };

            foreach (Tuple<UInt16, string> params2 in tupleOperation)
            {
                node.Nodes.Add(this.CreateNode(params2.Item1, params2.Item2));
            }
        }

        #endregion Method of adding a node

        #region Node operation

        /// <summary>
        /// Node addition
        /// </summary>
        /// <param name="value">Numerical value</param>
        /// <param name="text">text</param>
        private TreeNode CreateNode(UInt16 value, string text)
        {
            // The code is stored boxed as UInt16, which the casts in the key and mouse handlers
            // and the type test in FindNode both expect; both image indexes are 0, so selecting a
            // node does not change its image.
            return new TreeNode
            {
                Tag = value,
                Text = text,
                ImageIndex = 0,
                SelectedImageIndex = 0
            };
        }

        /// <summary>
        /// Search nodes corresponding to numerical values
        /// </summary>
        /// <param name="value">Numerical value</param>
        /// <returns>Hit node (no hit when Null is returned)</returns>
        private TreeNode FindNode(UInt16 value)
        {
            // The roots are searched in order and the loop stops at the first match, so if a code
            // were duplicated the earlier category would win.
            TreeNode foundNode = null;
            foreach (TreeNode node in this.m_tree.Nodes)
            {
                foundNode = this.FindNode(node, value);
                if (null != foundNode)
                {
                    break;
                }
            }
            return foundNode;
        }

        /// <summary>
        /// Search nodes corresponding to numerical values
        /// </summary>
        /// <param name="treeNode">Search target node</param>
        /// <param name="value">Numerical value</param>
        /// <returns>Hit node (no hit when Null is returned)</returns>
        private TreeNode FindNode(TreeNode treeNode, UInt16 value)
        {
            Object tgValue = treeNode.Tag;
            // Category nodes have a null Tag and fail the type test, but their children are still
            // searched by the loop below; Object.Equals compares the two UInt16 values.
            if (tgValue is UInt16 && Object.Equals((UInt16)tgValue, value))
            {
                return treeNode;
            }

            // The recursion goes only as deep as the tree, which here is two levels.
            foreach (TreeNode node in treeNode.Nodes)
            {
                TreeNode foundNode = this.FindNode(node, value);
                if (null != foundNode)
                {
                    return foundNode;
                }
            }

            return null;
        }

        #endregion Node operation

        #region Event Callers

        private void OnNodeSelected(OperationTreeEventArgs e)
        {
            // With no subscribers the event field is null, and the check turns the notification
            // into a no-op.
            if (null != this.NodeSelected)
            {
                this.NodeSelected(this, e);
            }
        }

        #endregion Event Callers

        /// <summary>
        /// Initial value
        /// </summary>
        public UInt16 InitialValue
        {
            // Only this class can read the value; outside code can only set it, which it does
            // before calling SelectNode.
            private get;
            set;
        }
    }
}
