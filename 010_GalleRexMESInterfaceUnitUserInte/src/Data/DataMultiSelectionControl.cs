/*
 * Shows a checkable tree of device tags with their elements and of local, global and system
 * variables, and turns the checked leaves into a list of Data values when the user confirms.
 * EnterPage rebuilds the tree from a fresh DataHelper according to the Show flags. The check
 * handlers spread each user check down to children and up to parents. With UniqueTag set, they
 * also limit the selection to the elements of a single device tag, using m_tagID and
 * m_checkTagElementCount. The buttons record OK or Cancel; CanLeavePage collects the checked
 * leaves and refuses an OK with nothing checked, and LeavePage publishes the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
    public partial class DataMultiSelectionControl : PageControl
    {
        /// <summary>
        /// Result chosen by the last button click; it stays pending here until LeavePage copies it
        /// to PageResult, and CanLeavePage resets it to None when an OK fails validation.
        /// </summary>
        private PageResult m_workPageResult;

        /// <summary>
        /// Category nodes are created once and reused on every EnterPage, where only their children
        /// are rebuilt; each carries a DataTreeData with ID 0, which CanCheck and
        /// SetCheckedTagElementCount use to tell the device tag root from a real device tag.
        /// </summary>
        private TreeNode m_nodeDeviceTag;
        /// <summary>
        /// Grouping node that holds whichever of the local, global and system category nodes are
        /// enabled.
        /// </summary>
        private TreeNode m_nodeVariable;
        private TreeNode m_nodeVariableLocal;
        private TreeNode m_nodeVariableGlobal;
        private TreeNode m_nodeVariableSystem;

        /// <summary>
        /// Recreated on each EnterPage, with the previous instance disposed first; it is also
        /// disposed with the control.
        /// </summary>
        private DataHelper m_dataHelper;
        /// <summary>
        /// Filled by MakeSelectedData during an OK check and returned as-is by GetSelectedData.
        /// </summary>
        private List<Data> m_selectedData;
        /// <summary>
        /// With UniqueTag set, the number of checked elements under the locked device tag; when it
        /// drops to zero or below, the lock in m_tagID is released.
        /// </summary>
        private int m_checkTagElementCount;
        /// <summary>
        /// ID of the device tag whose elements may be checked under UniqueTag; 0 means no tag is
        /// locked yet.
        /// </summary>
        private ushort m_tagID;

        public DataMultiSelectionControl()
        {
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            // Registers the buttons as the page's accept and cancel buttons, so those actions
            // reach the same click handlers.
            AcceptButton = m_reflectButton;
            CancelButton = m_closeButton;
            m_nodeDeviceTag = new TreeNode();
            m_nodeDeviceTag.Tag = new DataTreeData(DataTreeCategory.DeviceTag, string.Empty, 0, 0, null);
            m_nodeVariable = new TreeNode();
            m_nodeVariable.Tag = new DataTreeData(DataTreeCategory.Variable, string.Empty, 0, 0, null);
            m_nodeVariableLocal = new TreeNode();
            m_nodeVariableLocal.Tag = new DataTreeData(DataTreeCategory.VariableLocal, string.Empty, 0, 0, null);
            m_nodeVariableGlobal = new TreeNode();
            m_nodeVariableGlobal.Tag = new DataTreeData(DataTreeCategory.VariableGlobal, string.Empty, 0, 0, null);
            m_nodeVariableSystem = new TreeNode();
            m_nodeVariableSystem.Tag = new DataTreeData(DataTreeCategory.VariableSystem, string.Empty, 0, 0, null);
            m_selectedData = new List<Data>();
            m_checkTagElementCount = 0;
            m_tagID = 0;
            // All categories start hidden and UniqueTag starts off; a caller must enable at least
            // one Show flag before EnterPage, or the tree stays empty.
            ShowDeviceTag = false;
            ShowVariableLocal = false;
            ShowVariableGlobal = false;
            ShowVariableSystem = false;
            UniqueTag = false;
        }

        public override void LoadResource()
        {
            ResourceManager resourceManager = Resources.ResourceManager;
            ResourceHelper.LoadResource(resourceManager, this);
            // The category nodes take their captions from resources here; EnterPage reuses the
            // same node objects, so the captions carry over across visits.
            m_nodeDeviceTag.Text = Resources.DataTreeControl_DeviceTag;
            m_nodeVariable.Text = Resources.DataTreeControl_Variable;
            m_nodeVariableLocal.Text = Resources.DataTreeControl_VariableLocal;
            m_nodeVariableGlobal.Text = Resources.DataTreeControl_VariableGlobal;
            m_nodeVariableSystem.Text = Resources.DataTreeControl_VariableSystem;
        }

        /// <summary>
        /// Rebuilds the tree in two stages: first it fills the child lists of the enabled
        /// categories, then it re-adds those category nodes to an emptied tree. Both counters are
        /// reset, so no device tag lock survives from an earlier visit.
        /// </summary>
        public override void EnterPage(PageData pageData)
        {
            if (m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();
            m_nodeDeviceTag.Nodes.Clear();
            m_nodeVariableLocal.Nodes.Clear();
            m_nodeVariableGlobal.Nodes.Clear();
            m_nodeVariableSystem.Nodes.Clear();
            m_checkTagElementCount = 0;
            m_tagID = 0;
            if (ShowDeviceTag)
            {
                LoadDeviceTag(m_nodeDeviceTag);
            }
            if (ShowVariableLocal)
            {
                LoadVariableLocal(m_nodeVariableLocal);
            }
            if (ShowVariableGlobal)
            {
                LoadVariableGlobal(m_nodeVariableGlobal);
            }
            if (ShowVariableSystem)
            {
                LoadVariableSystem(m_nodeVariableSystem);
            }

            // The tree and the grouping node are cleared before the nodes are re-added; without
            // this, a node could be added a second time from the previous visit.
            m_dataMultiSelectTree.Nodes.Clear();
            m_nodeVariable.Nodes.Clear();
            if (ShowDeviceTag)
            {
                m_dataMultiSelectTree.Nodes.Add(m_nodeDeviceTag);
            }
            // The Variable grouping node only appears when at least one variable category is
            // shown, and it contains only those categories.
            if (ShowVariableLocal || ShowVariableGlobal || ShowVariableSystem)
            {
                m_dataMultiSelectTree.Nodes.Add(m_nodeVariable);
                if (ShowVariableLocal)
                {
                    m_nodeVariable.Nodes.Add(m_nodeVariableLocal);
                }
                if (ShowVariableGlobal)
                {
                    m_nodeVariable.Nodes.Add(m_nodeVariableGlobal);
                }
                if (ShowVariableSystem)
                {
                    m_nodeVariable.Nodes.Add(m_nodeVariableSystem);
                }
            }
        }

        /// <summary>
        /// Only an OK result is validated, so Cancel always leaves. A failed OK is reset to None,
        /// so the pending result does not stay OK after the page refuses to close.
        /// </summary>
        public override bool CanLeavePage(PageData pageData)
        {
            bool ret = true;
            if (PageResult.OK == m_workPageResult)
            {
                ret = CanLeavePageOK();
            }
            if (!ret)
            {
                m_workPageResult = PageResult.None;
            }
            return ret;
        }

        /// <summary>
        /// Collects the checked leaves first, so a successful OK leaves m_selectedData ready for
        /// GetSelectedData; an empty selection shows an error and blocks leaving.
        /// </summary>
        private bool CanLeavePageOK()
        {
            bool ret = true;
            MakeSelectedData();
            if (m_selectedData.Count == 0)
            {
                string message = Messages.DataMultiSelectionControl_ConfirmSelect;
                MessageHelper.ShowError(this, message);
                ret = false;
            }
            return ret;
        }

        public override void LeavePage(PageData pageData)
        {
            PageResult = m_workPageResult;
        }

        /// <summary>
        /// Records the result and raises the close event; validation and the final result are
        /// handled by CanLeavePage and LeavePage.
        /// </summary>
        private void ClickReflectButton(object sender, EventArgs e)
        {
            m_workPageResult = PageResult.OK;
            OnPageClosed(EventArgs.Empty);
        }

        private void ClickCloseButton(object sender, EventArgs e)
        {
            m_workPageResult = PageResult.Cancel;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// Builds two levels under the root: one node per device tag and, under each, one node per
        /// element. Each element's DataTreeData points to its tag's data as Parent, which is how
        /// CanCheck and SetCheckedTagElementCount find the owning tag ID. Only element nodes get a
        /// Value, because MakeSelectedData collects values from leaves only.
        /// </summary>
        private void LoadDeviceTag(TreeNode node)
        {
            IList<DataHelper.DeviceTagItem> deviceTagList = m_dataHelper.GetDeviceTagList();
            foreach (DataHelper.DeviceTagItem deviceTagItem in deviceTagList)
            {
                DataTreeData dataDeviceTag = new DataTreeData(DataTreeCategory.DeviceTag, deviceTagItem.Name, deviceTagItem.ID, deviceTagItem.Order, null);
                TreeNode nodeDeviceTag = CreateNodeDeviceTag(dataDeviceTag);
                node.Nodes.Add(nodeDeviceTag);
                IList<DataHelper.DeviceTagElementItem> deviceTagElementList = m_dataHelper.GetDeviceTagElementList(deviceTagItem.ID);
                foreach (DataHelper.DeviceTagElementItem deviceTagElementItem in deviceTagElementList)
                {
                    DataTreeData dataDeviceTagElement = new DataTreeData(DataTreeCategory.DeviceTagElement, deviceTagElementItem.Name, deviceTagElementItem.ElementID, deviceTagElementItem.Order, dataDeviceTag);
                    dataDeviceTagElement.Value = DataHelper.MakeDeviceTag(deviceTagItem, deviceTagElementItem);
                    nodeDeviceTag.Nodes.Add(CreateNodeDeviceTagElement(dataDeviceTagElement));
                }
            }
        }

        /// <summary>
        /// The four node factories differ only in the data they wrap; each uses image 0 for both
        /// the normal and the selected state.
        /// </summary>
        private TreeNode CreateNodeDeviceTag(DataTreeData dataDeviceTag)
        {
            TreeNode nodeDeviceTag = new TreeNode();
            nodeDeviceTag.Tag = dataDeviceTag;
            nodeDeviceTag.Text = dataDeviceTag.Name;
            nodeDeviceTag.ImageIndex = 0;
            nodeDeviceTag.SelectedImageIndex = 0;
            return nodeDeviceTag;
        }

        private TreeNode CreateNodeDeviceTagElement(DataTreeData dataDeviceTagElement)
        {
            TreeNode nodeDeviceTagElement = new TreeNode();
            nodeDeviceTagElement.Tag = dataDeviceTagElement;
            nodeDeviceTagElement.Text = dataDeviceTagElement.Name;
            nodeDeviceTagElement.ImageIndex = 0;
            nodeDeviceTagElement.SelectedImageIndex = 0;
            return nodeDeviceTagElement;
        }

        /// <summary>
        /// Variable categories are flat: each variable becomes one leaf with no parent data, and
        /// its Value is the Data that is collected when the leaf is checked.
        /// </summary>
        private void LoadVariableLocal(TreeNode node)
        {
            IList<DataHelper.VariableItem> variableList = m_dataHelper.GetVariableLocalList();
            foreach (DataHelper.VariableItem variableItem in variableList)
            {
                DataTreeData dataVariableLocal = new DataTreeData(DataTreeCategory.VariableLocal, variableItem.Name, variableItem.ID, variableItem.Order, null);
                dataVariableLocal.Value = DataHelper.MakeVariableLocal(variableItem);
                node.Nodes.Add(CreateNodeVariableLocal(dataVariableLocal));
            }
        }

        private TreeNode CreateNodeVariableLocal(DataTreeData dataVariableLocal)
        {
            TreeNode nodeVariableLocal = new TreeNode();
            nodeVariableLocal.Tag = dataVariableLocal;
            nodeVariableLocal.Text = dataVariableLocal.Name;
            nodeVariableLocal.ImageIndex = 0;
            nodeVariableLocal.SelectedImageIndex = 0;
            return nodeVariableLocal;
        }

        private void LoadVariableGlobal(TreeNode node)
        {
            IList<DataHelper.VariableItem> variableList = m_dataHelper.GetVariableGlobalList();
            foreach (DataHelper.VariableItem variableItem in variableList)
            {
                DataTreeData dataVariableGlobal = new DataTreeData(DataTreeCategory.VariableGlobal, variableItem.Name, variableItem.ID, variableItem.Order, null);
                dataVariableGlobal.Value = DataHelper.MakeVariableGlobal(variableItem);
                node.Nodes.Add(CreateNodeVariableGlobal(dataVariableGlobal));
            }
        }

        private TreeNode CreateNodeVariableGlobal(DataTreeData dataVariableGlobal)
        {
            TreeNode nodeVariableGlobal = new TreeNode();
            nodeVariableGlobal.Tag = dataVariableGlobal;
            nodeVariableGlobal.Text = dataVariableGlobal.Name;
            nodeVariableGlobal.ImageIndex = 0;
            nodeVariableGlobal.SelectedImageIndex = 0;
            return nodeVariableGlobal;
        }

        private void LoadVariableSystem(TreeNode node)
        {
            IList<DataHelper.VariableItem> variableList = m_dataHelper.GetVariableSystemList();
            foreach (DataHelper.VariableItem variableItem in variableList)
            {
                DataTreeData dataVariableSystem = new DataTreeData(DataTreeCategory.VariableSystem, variableItem.Name, variableItem.ID, variableItem.Order, null);
                dataVariableSystem.Value = DataHelper.MakeVariableSystem(variableItem);
                node.Nodes.Add(CreateNodeVariableSystem(dataVariableSystem));
            }
        }

        private TreeNode CreateNodeVariableSystem(DataTreeData dataVariableSystem)
        {
            TreeNode nodeVariableSystem = new TreeNode();
            nodeVariableSystem.Tag = dataVariableSystem;
            nodeVariableSystem.Text = dataVariableSystem.Name;
            nodeVariableSystem.ImageIndex = 0;
            nodeVariableSystem.SelectedImageIndex = 0;
            return nodeVariableSystem;
        }

        /// <summary>
        /// Setting Checked from code raises the check events with TreeViewAction.Unknown, which
        /// both handlers ignore, so this recursion neither re-triggers the cascade nor goes through
        /// CanCheck.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (node.Nodes.Count > 0)
                {
                    CheckAllChildNodes(node, nodeChecked);
                }
            }
        }

        /// <summary>
        /// Unchecking a node unchecks every ancestor up to the root. Checking marks the parent only
        /// once all of its children are checked, then repeats one level higher. Example: tag T has
        /// elements A and B. Checking A leaves T unchecked; checking B then checks T, and T's
        /// siblings are tested for the root.
        /// </summary>
        private void CheckAllParentNodes(TreeNode treeNode, bool nodeChecked)
        {
            TreeNode parentNode = treeNode.Parent;
            if (parentNode == null)
            {
                return;
            }
            // In this branch the parent may already be unchecked; the loop still runs up to the
            // root, and it has no effect there.
            if (nodeChecked == false)
            {
                parentNode.Checked = false;
                CheckAllParentNodes(parentNode, false);
            }
            else
            {
                Boolean allSibling = true;
                foreach (TreeNode siblingNode in parentNode.Nodes)
                {
                    allSibling = allSibling && siblingNode.Checked;
                }
                if (allSibling)
                {
                    parentNode.Checked = true;
                    CheckAllParentNodes(parentNode, true);
                }
            }
        }

        /// <summary>
        /// Only user actions on an unchecked node are screened, so unchecking is always allowed. A
        /// refused check shows one of two error sets, chosen by DBComTypeMultiInsert, and cancels
        /// the change.
        /// </summary>
        private void BeforeCheckDataMultiSelectTree(object sender, TreeViewCancelEventArgs e)
        {
            if (TreeViewAction.Unknown != e.Action)
            {
                if (e.Node.Checked == false)
                {
                    bool canCheck = CanCheck(e.Node);
                    if (canCheck == false)
                    {
                        if (DBComTypeMultiInsert == false)
                        {
                            using (DataSet messageSet = MessageHelper.MakeErrorSet(20845, 0, new object[0]))
                            {
                                MessageHelper.ShowError(this, messageSet, string.Empty);
                            }
                        }
                        else
                        {
                            using (DataSet messageSet = MessageHelper.MakeErrorSet(20871, 0, new object[0]))
                            {
                                MessageHelper.ShowError(this, messageSet, string.Empty);
                            }
                        }
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Applies only under UniqueTag and only to device tag nodes; variable nodes can always be
        /// checked. An element or a real tag passes if no tag is locked or it belongs to the locked
        /// tag. The root (ID 0) passes only when it holds at most one tag, since checking it would
        /// check every tag beneath it.
        /// </summary>
        private bool CanCheck(TreeNode node)
        {
            bool check = true;
            if (UniqueTag)
            {
                DataTreeData dataTreeData = (DataTreeData) node.Tag;
                if (DataTreeCategory.DeviceTagElement == dataTreeData.Category)
                {
                    if ((m_tagID != 0) && (dataTreeData.Parent.ID != m_tagID))
                    {
                        check = false;
                    }
                }
                else if (DataTreeCategory.DeviceTag == dataTreeData.Category)
                {
                    if (dataTreeData.ID == 0)
                    {
                        if (node.GetNodeCount(false) > 1)
                        {
                            check = false;
                        }
                    }
                    else
                    {
                        if ((m_tagID != 0) && (dataTreeData.ID != m_tagID))
                        {
                            check = false;
                        }
                    }
                }
            }
            return check;
        }

        /// <summary>
        /// Handles user checks only: it cascades down to the children and up to the parents, then
        /// updates the lock. Cascaded changes arrive with Unknown and are skipped, so the lock is
        /// updated only from the node the user clicked.
        /// </summary>
        private void AfterCheckDataMultiSelectTree(object sender, TreeViewEventArgs e)
        {
            if (TreeViewAction.Unknown != e.Action)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    CheckAllChildNodes(e.Node, e.Node.Checked);
                }
                if (e.Node.Parent != null)
                {
                    CheckAllParentNodes(e.Node, e.Node.Checked);
                }
                SetCheckedTagElementCount(e.Node);
            }
        }

        /// <summary>
        /// Example: tag 7 has three elements. Checking them one by one gives a count of 1, 2, 3 and
        /// m_tagID 7; the cascade that checks tag 7 is skipped. Unchecking tag 7 resets both values
        /// to 0.
        /// </summary>
        private void SetCheckedTagElementCount(TreeNode node)
        {
            if (UniqueTag)
            {
                DataTreeData dataTreeData = (DataTreeData) node.Tag;
                if (node.Checked)
                {
                    if (DataTreeCategory.DeviceTagElement == dataTreeData.Category)
                    {
                        m_checkTagElementCount++;
                        m_tagID = dataTreeData.Parent.ID;
                    }
                    else if (DataTreeCategory.DeviceTag == dataTreeData.Category)
                    {
                        if (dataTreeData.ID == 0)
                        {
                            // Checking the root: CanCheck allowed it with at most one tag, so the
                            // first child is the only tag, and its element count and ID become the
                            // lock.
                            if (node.GetNodeCount(false) != 0)
                            {
                                m_checkTagElementCount = node.Nodes[0].GetNodeCount(false);
                                DataTreeData dataDeviceTag = (DataTreeData) node.Nodes[0].Tag;
                                m_tagID = dataDeviceTag.ID;
                            }
                        }
                        else
                        {
                            // Checking a whole tag locks to it, with the count equal to its direct
                            // child count, because the cascade checks every element.
                            m_checkTagElementCount = node.GetNodeCount(false);
                            m_tagID = dataTreeData.ID;
                        }
                    }
                }
                else
                {
                    if (DataTreeCategory.DeviceTagElement == dataTreeData.Category)
                    {
                        m_checkTagElementCount--;
                        if (m_checkTagElementCount <= 0)
                        {
                            m_tagID = 0;
                        }
                    }
                    else if (DataTreeCategory.DeviceTag == dataTreeData.Category)
                    {
                        // Unchecking the root or any tag clears the lock outright, because the
                        // cascade also unchecks every element beneath it.
                        m_checkTagElementCount = 0;
                        m_tagID = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Reads exactly three levels deep: top-level node, then category or tag, then leaf. That
        /// depth matches both branches, Device tag root &gt; tag &gt; element and Variable &gt;
        /// Local/Global/System &gt; variable, so only leaves are collected, in tree order.
        /// </summary>
        private void MakeSelectedData()
        {
            m_selectedData.Clear();
            foreach (TreeNode nodeDeviceTag in m_dataMultiSelectTree.Nodes)
            {
                foreach (TreeNode nodeTag in nodeDeviceTag.Nodes)
                {
                    foreach (TreeNode nodeType in nodeTag.Nodes)
                    {
                        if (nodeType.Checked)
                        {
                            DataTreeData dataTreeData = (DataTreeData) nodeType.Tag;
                            m_selectedData.Add(dataTreeData.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the internal list itself rather than a copy, so its contents change when
        /// MakeSelectedData runs again.
        /// </summary>
        public IList<Data> GetSelectedData()
        {
            return m_selectedData;
        }

        [DefaultValue(false)]
        public Boolean ShowDeviceTag { get; set; }

        [DefaultValue(false)]
        public Boolean ShowVariableLocal { get; set; }

        [DefaultValue(false)]
        public Boolean ShowVariableGlobal { get; set; }

        [DefaultValue(false)]
        public Boolean ShowVariableSystem { get; set; }

        /// <summary>
        /// Write-only from outside; when true, CanCheck and SetCheckedTagElementCount limit checked
        /// elements to one device tag.
        /// </summary>
        [DefaultValue(false)]
        public Boolean UniqueTag { private get; set; }

        /// <summary>
        /// Only chooses which error set BeforeCheckDataMultiSelectTree shows when a check is
        /// refused.
        /// </summary>
        [DefaultValue(false)]
        public Boolean DBComTypeMultiInsert { private get; set; }
    }
}
