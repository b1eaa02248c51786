/*
 * Builds and drives a project navigation tree. A Project root holds Basic and Option branches, and
 * the job, access device, device tag, access server and access table branches are refilled from
 * the business layer's edit-tree DataSet whenever the page is entered or an item changes.
 * Selecting a node becomes a PageData through ToPageData and is passed to the inherited
 * ChangePage, and ToTreeData maps incoming PageData back to a node. Add, delete, edit, copy,
 * one-shot, communication-test and drag-reorder requests each refresh the tree, reselect a node
 * and request a page change. The m_pageChanging flag is held during refreshes so that selection
 * changes made by code skip BeforeSelectTree. m_currentProjectTreeData is restored whenever
 * ChangePage refuses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using System.Resources;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessDevice;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.DeviceTag;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessServer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Project
{
    /// <summary>
    /// プロジェクトツリーコントロールクラス<br />
    /// プロジェクトツリーに関するユーザインターフェイスレイヤーのクラス
    /// </summary>
    public class ProjectTreeControl : PageControl
    {
        #region 定数
        /// <summary>
        /// "Project"を示す文字定数
        /// </summary>
        private const string ImageKeyProject = "Project";

        /// <summary>
        /// "Basic"を示す文字定数
        /// </summary>
        private const string ImageKeyBasic = "Basic";

        /// <summary>
        /// "Option"を示す文字定数
        /// </summary>
        private const string ImageKeyOption = "Option";

        /// <summary>
        /// "Job"を示す文字定数
        /// </summary>
        private const string ImageKeyJob = "Job";

        /// <summary>
        /// "JobBW"を示す文字定数
        /// </summary>
        private const string ImageKeyJobBW = "JobBW";

        /// <summary>
        /// "AccessDevice"を示す文字定数
        /// </summary>
        private const string ImageKeyAccessDevice = "AccessDevice";

        /// <summary>
        /// "AccessDeviceBW"を示す文字定数
        /// </summary>
        private const string ImageKeyAccessDeviceBW = "AccessDeviceBW";

        /// <summary>
        /// "DeviceTag"を示す文字定数
        /// </summary>
        private const string ImageKeyDeviceTag = "DeviceTag";

        /// <summary>
        /// "DeviceTagBW"を示す文字定数
        /// </summary>
        private const string ImageKeyDeviceTagBW = "DeviceTagBW";

        /// <summary>
        /// "AccessServer"を示す文字定数
        /// </summary>
        private const string ImageKeyAccessServer = "AccessServer";

        /// <summary>
        /// "AccessServerBW"を示す文字定数
        /// </summary>
        private const string ImageKeyAccessServerBW = "AccessServerBW";

        /// <summary>
        /// "AccessTable"を示す文字定数
        /// </summary>
        private const string ImageKeyAccessTable = "AccessTable";

        /// <summary>
        /// "AccessTableBW"を示す文字定数
        /// </summary>
        private const string ImageKeyAccessTableBW = "AccessTableBW";

        /// <summary>
        /// "Network"を示す文字定数
        /// </summary>
        private const string ImageKeyNetwork = "Network";

        /// <summary>
        /// "NetworkBW"を示す文字定数
        /// </summary>
        private const string ImageKeyNetworkBW = "NetworkBW";

        /// <summary>
        /// "Variable"を示す文字定数
        /// </summary>
        private const string ImageKeyVariable = "Variable";

        /// <summary>
        /// "DBBuffer"を示す文字定数
        /// </summary>
        private const string ImageKeyDBBuffer = "DBBuffer";

        /// <summary>
        /// "Structure"を示す文字定数
        /// </summary>
        private const string ImageKeyStructure = "Structure";

        /// <summary>
        /// "Security"を示す文字定数
        /// </summary>
        private const string ImageKeySecurity = "Security";

        /// <summary>
        /// "MatrixLED"を示す文字定数
        /// </summary>
        private const string ImageKeyMatrixLED = "MatrixLED";
        #endregion

        #region メンバー変数
        /// <summary>
        /// データセット
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// イメージリスト
        /// </summary>
        private ImageList m_imageList;

        // プロジェクトツリーノード
        /// <summary>
        /// Project階層ツリー用ノード
        /// </summary>
        private TreeNode m_nodeProject;

        /// <summary>
        /// Basic階層ツリー用ノード
        /// </summary>
        private TreeNode m_nodeBasic;

        /// <summary>
        /// Job階層ツリー用ノード
        /// </summary>
        private TreeNode m_nodeJob;

        /// <summary>
        /// AccessDevice階層ツリー用ノード
        /// </summary>
        private TreeNode m_nodeAccessDevice;

        /// <summary>
        /// DeviceTag階層ツリー用ノード
        /// </summary>
        private TreeNode m_nodeDeviceTag;

        /// <summary>
        /// AccessServer階層ツリー用ノード
        /// </summary>
        private TreeNode m_nodeAccessServer;

        /// <summary>
        /// AccessTable階層ツリー用ノード
        /// </summary>
        private TreeNode m_nodeAccessTable;

        /// <summary>
        /// Network階層ツリー用ノード
        /// </summary>
        private TreeNode m_nodeNetwork;

        /// <summary>
        /// Option階層ツリー用ノード
        /// </summary>
        private TreeNode m_nodeOption;

        /// <summary>
        /// Variable階層ツリー用ノード
        /// </summary>
        private TreeNode m_nodeVariable;

        /// <summary>
        /// DBBuffer階層ツリー用ノード
        /// </summary>
        private TreeNode m_nodeDBBuffer;

        /// <summary>
        /// Security階層ツリー用ノード
        /// </summary>
        private TreeNode m_nodeSecurity;

        /// <summary>
        /// MatricLED階層ツリー用ノード
        /// </summary>
        private TreeNode m_nodeMatricLED;

        /// <summary>
        /// 現在はプロジェクトツリーデータ
        /// </summary>
        private ProjectTreeData m_currentProjectTreeData;

        /// <summary>
        /// ページ変更処理フラグ
        /// </summary>
        private bool m_pageChanging;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// プロジェクトツリーコントロールクラスコンストラクタ
        /// </summary>
        public ProjectTreeControl()
        {
            // The designer fields, including m_tree and m_menu, must exist before Initialize runs,
            // because Initialize assigns the image list to m_tree and adds the category nodes to
            // it.
            InitializeComponent();
            Initialize();
        }
        #endregion

        #region 初期化処理
        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // Dropping stays off except during a drag started by ItemDragTree, which turns
            // AllowDrop on only around the blocking DoDragDrop call and off again afterwards.
            m_tree.AllowDrop = false;

            // Starts at the Project category so that the IsEnable* queries and the Project case of
            // ToPageData have a value to read before the first EnterPage call replaces it.
            m_currentProjectTreeData = new ProjectTreeData(ProjectTreeCategory.Project);

            // イメージリスト
            m_imageList = new ImageList();
            // Every key registered here is a string that CreateNode later stores in ImageKey and
            // SelectedImageKey. A node whose key is not in this list is drawn without an icon, so
            // a new category needs both a constant and an entry here.
            m_imageList.Images.Add(ImageKeyProject, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.Home_16);
            m_imageList.Images.Add(ImageKeyBasic, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.Basic_16);
            m_imageList.Images.Add(ImageKeyOption, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.Option_16);
            m_imageList.Images.Add(ImageKeyJob, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.Job_16);
            m_imageList.Images.Add(ImageKeyJobBW, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.JobBW_16);
            m_imageList.Images.Add(ImageKeyAccessDevice, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.AccessDevice_16);
            m_imageList.Images.Add(ImageKeyAccessDeviceBW, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.AccessDeviceBW_16);
            m_imageList.Images.Add(ImageKeyDeviceTag, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.DeviceTag_16);
            m_imageList.Images.Add(ImageKeyDeviceTagBW, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.DeviceTagBW_16);
            m_imageList.Images.Add(ImageKeyAccessServer, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.AccessServer_16);
            m_imageList.Images.Add(ImageKeyAccessServerBW, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.AccessServerBW_16);
            m_imageList.Images.Add(ImageKeyAccessTable, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.AccessTable_16);
            m_imageList.Images.Add(ImageKeyAccessTableBW, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.AccessTableBW_16);
            m_imageList.Images.Add(ImageKeyNetwork, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.Network_16);
            m_imageList.Images.Add(ImageKeyNetworkBW, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.NetworkBW_16);
            m_imageList.Images.Add(ImageKeyVariable, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.Variable_16);
            m_imageList.Images.Add(ImageKeyDBBuffer, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.DBBuffer_16);
            m_imageList.Images.Add(ImageKeyStructure, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.Structure_16);
            m_imageList.Images.Add(ImageKeySecurity, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.Security_16);
            m_imageList.Images.Add(ImageKeyMatrixLED, global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.MatrixLED_16);
            // The list is attached before any node is added, so each node's ImageKey is resolved
            // against this list when the tree draws it.
            m_tree.ImageList = m_imageList;

            // ノード作成
            m_nodeProject = CreateNodeProject();
            // The category nodes are created once and kept in fields for the control's lifetime.
            // Later, DataToView rebuilds only the children of the five summary nodes. The texts
            // are empty at this point: LoadResource fills the category texts and DataToViewProject
            // fills the root text.
            m_nodeBasic = CreateNodeBasic();
            m_nodeOption = CreateNodeOption();
            m_nodeJob = CreateNodeJob();
            m_nodeAccessDevice = CreateNodeAccessDevice();
            m_nodeDeviceTag = CreateNodeDeviceTag();
            m_nodeAccessServer = CreateNodeAccessServer();
            m_nodeAccessTable = CreateNodeAccessTable();
            m_nodeNetwork = CreateNodeNetwork();
            m_nodeVariable = CreateNodeVariable();
            m_nodeDBBuffer = CreateNodeDBBuffer();
            m_nodeSecurity = CreateNodeSecurity();
            m_nodeMatricLED = CreateNodeMatricLED();

            // ツリー組み立て
            m_tree.Nodes.Add(m_nodeProject);
            // The shape built below is fixed. Project holds Basic and Option; Basic holds the five
            // summary nodes plus Network; Option holds Variable, DBBuffer, Security and MatricLED.
            // FindNode searches from m_nodeProject, so any node that page navigation must reach
            // has to hang under this root.
            m_nodeProject.Nodes.Add(m_nodeBasic);
            m_nodeProject.Nodes.Add(m_nodeOption);

            // The order of these Add calls is the order in which the branches appear under Basic.
            // Only the first five of them get item children from DataToView.
            m_nodeBasic.Nodes.Add(m_nodeJob);
            m_nodeBasic.Nodes.Add(m_nodeAccessDevice);
            m_nodeBasic.Nodes.Add(m_nodeDeviceTag);
            m_nodeBasic.Nodes.Add(m_nodeAccessServer);
            m_nodeBasic.Nodes.Add(m_nodeAccessTable);
            m_nodeBasic.Nodes.Add(m_nodeNetwork);

            // The Option branch gets no item children anywhere in this control. Each of its nodes
            // maps to a single settings page in ToPageData.
            m_nodeOption.Nodes.Add(m_nodeVariable);
            m_nodeOption.Nodes.Add(m_nodeDBBuffer);
            m_nodeOption.Nodes.Add(m_nodeSecurity);
            m_nodeOption.Nodes.Add(m_nodeMatricLED);

            // Only the three upper levels are expanded here. The summary nodes keep the default
            // collapsed state until the user or the tree expands them.
            m_nodeProject.Expand();
            m_nodeBasic.Expand();
            m_nodeOption.Expand();
        }

        /// <summary>
        /// ノード作成
        /// </summary>
        /// <param name="tag">タグ</param>
        /// <param name="imageKey">イメージキー</param>
        /// <returns>ノード</returns>
        private TreeNode CreateNode(ProjectTreeData tag, string imageKey)
        {
            // Every node in the tree is built here, so every node's Tag is a ProjectTreeData.
            // FindNode, BeforeSelectTree, the menu handlers and the drag code all cast Tag to that
            // type directly.
            TreeNode node = new TreeNode();
            node.Tag = tag;
            node.ImageKey = imageKey;
            // Using the same key for the selected image keeps the icon unchanged when the node
            // becomes the selection.
            node.SelectedImageKey = imageKey;
            return node;
        }

        /// <summary>
        /// Project階層ノードを作成する
        /// </summary>
        /// <returns>Project階層ノード</returns>
        private TreeNode CreateNodeProject()
        {
            // The single-argument constructor is used for every fixed category node. FindNode
            // compares both Category and Order, so a lookup value built with the same constructor
            // and category finds this node, whatever default Order that constructor gives.
            ProjectTreeData tag = new ProjectTreeData(ProjectTreeCategory.Project);
            TreeNode node = CreateNode(tag, ImageKeyProject);
            return node;
        }

        /// <summary>
        /// Basic階層ノードを作成する
        /// </summary>
        /// <returns>Basic階層ノード</returns>
        private TreeNode CreateNodeBasic()
        {
            // Basic is a grouping node. ToPageData sends it to the Home page with order 1, and
            // ToTreeData maps Home order 1 back to this node.
            ProjectTreeData tag = new ProjectTreeData(ProjectTreeCategory.Basic);
            TreeNode node = CreateNode(tag, ImageKeyBasic);
            return node;
        }

        /// <summary>
        /// Option階層ノードを作成する
        /// </summary>
        /// <returns>Option設定</returns>
        private TreeNode CreateNodeOption()
        {
            // Option is the second grouping node, paired with Home order 2 in both directions of
            // the page mapping.
            ProjectTreeData tag = new ProjectTreeData(ProjectTreeCategory.Option);
            TreeNode node = CreateNode(tag, ImageKeyOption);
            return node;
        }

        /// <summary>
        /// Job階層ノードを作成する
        /// </summary>
        /// <returns>Job階層ノード</returns>
        private TreeNode CreateNodeJob()
        {
            // The Job branch root is tagged JobSummary. AddItem, DeleteItem, the double-click
            // handler and ToPageData switch on this category to treat the node as the whole job
            // list.
            ProjectTreeData tag = new ProjectTreeData(ProjectTreeCategory.JobSummary);
            TreeNode node = CreateNode(tag, ImageKeyJob);
            return node;
        }

        /// <summary>
        /// Job設定ノードを作成する
        /// </summary>
        /// <param name="blRow">Jobビジネスクラスの行</param>
        /// <returns>Job設定ノード</returns>
        private TreeNode CreateNodeJobSetting(DataRow blRow)
        {
            // The casts unbox directly, so ODR, JB_ID and CMPSTN_CD must hold UInt16 values and
            // JB_NM a string. A DBNull or any other numeric type in those columns throws
            // InvalidCastException while the tree is being rebuilt.
            ushort order = (UInt16)blRow["ODR"];
            ushort jobId = (UInt16)blRow["JB_ID"];
            string text = (string)blRow["JB_NM"];
            ushort composition = (UInt16)blRow["CMPSTN_CD"];

            // A job node is identified by its ODR value rather than JB_ID. FindNode, the page
            // data, and the editor's DeleteByOrder, EditByOrder and AddCopy calls all locate a job
            // by this order number.
            ProjectTreeData tag = new ProjectTreeData(ProjectTreeCategory.JobSetting, order);
            // Keeping the DataRow on the tag lets DropNode rewrite ODR values directly on the rows
            // of m_dataSet before saving it back.
            tag.Row = blRow;
            TreeNode node = CreateNode(tag, ImageKeyJob);
            // The display text is the job name from the row. Category nodes take their text from
            // resources instead.
            node.Text = text;

            return node;
        }

        /// <summary>
        /// アクセス機器階層ノードを作成する
        /// </summary>
        /// <returns>アクセス機器階層ノード</returns>
        private TreeNode CreateNodeAccessDevice()
        {
            // The access device branch root; its children are rebuilt from EDITTREE_DEVICES on
            // every refresh.
            ProjectTreeData tag = new ProjectTreeData(ProjectTreeCategory.AccessDeviceSummary);
            TreeNode node = CreateNode(tag, ImageKeyAccessDevice);
            return node;
        }

        /// <summary>
        /// アクセス機器設定ノードを作成する
        /// </summary>
        /// <param name="blRow">アクセス機器ビジネスクラスの行</param>
        /// <returns>アクセス機器設定ノード</returns>
        private TreeNode CreateNodeAccessDeviceSetting(DataRow blRow)
        {
            // The same unboxing rules as for job rows apply here: ODR, DEV_ID and DEV_TYP_CD must
            // be UInt16 and DEV_NM must be a string.
            ushort order = (UInt16)blRow["ODR"];
            ushort deviceId = (UInt16)blRow["DEV_ID"];
            string text = (string)blRow["DEV_NM"];
            ushort deviceTypeCode = (UInt16)blRow["DEV_TYP_CD"];

            // Order is the device's ODR. CanDrag and CanDrop refuse the device whose order is 1,
            // so this value also decides whether the node can be moved or used as a drop target.
            ProjectTreeData tag = new ProjectTreeData(ProjectTreeCategory.AccessDeviceSetting, order);
            // The row reference is what DropNode reads and writes when devices are reordered by
            // dragging.
            tag.Row = blRow;
            TreeNode node = CreateNode(tag, ImageKeyAccessDevice);
            node.Text = text;

            return node;
        }

        /// <summary>
        /// デバイスタグ階層ノードを作成する
        /// </summary>
        /// <returns>デバイスタグ階層ノード</returns>
        private TreeNode CreateNodeDeviceTag()
        {
            // The device tag branch root; DeleteItem on this node removes every tag through
            // DeleteAllDeviceTag.
            ProjectTreeData tag = new ProjectTreeData(ProjectTreeCategory.DeviceTagSummary);
            TreeNode node = CreateNode(tag, ImageKeyDeviceTag);
            return node;
        }

        /// <summary>
        /// デバイスタグ設定ノードを作成する
        /// </summary>
        /// <param name="blRow">デバイスタグビジネスクラスの行</param>
        /// <returns>デバイスタグ設定ノード</returns>
        private TreeNode CreateNodeDeviceTagSetting(DataRow blRow)
        {
            // RD_OLY_FG is unboxed like the other columns, so EDITTREE_TAGS must have that column
            // and it must hold a UInt16 in every row that becomes a node.
            ushort order = (UInt16)blRow["ODR"];
            ushort tagId = (UInt16)blRow["TG_ID"];
            string text = (string)blRow["TG_NM"];
            ushort rdOlyFg = (UInt16)blRow["RD_OLY_FG"];

            // Tag nodes follow the same order-based identity as jobs and devices, and they can be
            // dragged within their branch without the order-1 exception that devices have.
            ProjectTreeData tag = new ProjectTreeData(ProjectTreeCategory.DeviceTagSetting, order);
            tag.Row = blRow;
            TreeNode node = CreateNode(tag, ImageKeyDeviceTag);
            node.Text = text;

            return node;
        }

        /// <summary>
        /// アクセスサーバ階層ノードを作成する
        /// </summary>
        /// <returns>アクセスサーバ階層ノード</returns>
        private TreeNode CreateNodeAccessServer()
        {
            // The access server branch root. Selecting it opens the AccessServerSummary page with
            // order 0.
            ProjectTreeData tag = new ProjectTreeData(ProjectTreeCategory.AccessServerSummary);
            TreeNode node = CreateNode(tag, ImageKeyAccessServer);
            return node;
        }

        /// <summary>
        /// アクセスサーバ設定ノードを作成する
        /// </summary>
        /// <param name="blRow">アクセスサーバビジネスクラスの行</param>
        /// <returns>アクセスサーバ設定ノード</returns>
        private TreeNode CreateNodeAccessServerSetting(DataRow blRow)
        {
            // ODR, SRV_ID and SRV_TYP_CD are unboxed as UInt16 and SRV_NM as a string.
            // CommuTestSrv later reads the same SRV_ID and SRV_NM columns from a fresh copy of the
            // table.
            ushort order = (UInt16)blRow["ODR"];
            ushort serverId = (UInt16)blRow["SRV_ID"];
            string text = (string)blRow["SRV_NM"];
            ushort serverTypeCode = (UInt16)blRow["SRV_TYP_CD"];

            // The server node's Order is what CommuTestSrv uses to find the server row when the
            // communication test is requested.
            ProjectTreeData tag = new ProjectTreeData(ProjectTreeCategory.AccessServerSetting, order);
            tag.Row = blRow;
            TreeNode node = CreateNode(tag, ImageKeyAccessServer);
            node.Text = text;

            return node;
        }

        /// <summary>
        /// アクセステーブル階層ノードを作成する
        /// </summary>
        /// <returns>アクセステーブル階層ノード</returns>
        private TreeNode CreateNodeAccessTable()
        {
            // The access table branch root; it is the last of the five branches that DataToView
            // refills.
            ProjectTreeData tag = new ProjectTreeData(ProjectTreeCategory.AccessTableSummary);
            TreeNode node = CreateNode(tag, ImageKeyAccessTable);
            return node;
        }

        /// <summary>
        /// アクセステーブル設定ノードを作成する
        /// </summary>
        /// <param name="blRow">アクセステーブルビジネスクラスの行</param>
        /// <returns>アクセステーブル設定</returns>
        private TreeNode CreateNodeAccessTableSetting(DataRow blRow)
        {
            // ODR, TBL_ID and TBL_TYP_CD must hold UInt16 values and TBL_NM a string, or the
            // unboxing casts throw.
            ushort order = (UInt16)blRow["ODR"];
            ushort tableId = (UInt16)blRow["TBL_ID"];
            string text = (string)blRow["TBL_NM"];
            ushort tableTypeCode = (UInt16)blRow["TBL_TYP_CD"];

            // Table nodes carry their ODR as Order, the same value that EditAccessTable and
            // DeleteAccessTable pass to the editor.
            ProjectTreeData tag = new ProjectTreeData(ProjectTreeCategory.AccessTableSetting, order);
            tag.Row = blRow;
            TreeNode node = CreateNode(tag, ImageKeyAccessTable);
            node.Text = text;

            return node;
        }

        /// <summary>
        /// Master接続先設定ノードを作成する
        /// </summary>
        /// <returns>Master接続先設定ノード</returns>
        private TreeNode CreateNodeNetwork()
        {
            // Network has no child items. ToPageData maps it to the NetworkSetting page, and
            // ToTreeData maps that page back to this node.
            ProjectTreeData tag = new ProjectTreeData(ProjectTreeCategory.Network);
            TreeNode node = CreateNode(tag, ImageKeyNetwork);
            return node;
        }

        /// <summary>
        /// 変数ノードを作成する
        /// </summary>
        /// <returns>変数ノード</returns>
        private TreeNode CreateNodeVariable()
        {
            // No children are built under this node. ToPageData sends both VariableSummary and
            // VariableSetting to the same VariableSetting page.
            ProjectTreeData tag = new ProjectTreeData(ProjectTreeCategory.VariableSummary);
            TreeNode node = CreateNode(tag, ImageKeyVariable);
            return node;
        }

        /// <summary>
        /// DBノードを作成する
        /// </summary>
        /// <returns>DBノード</returns>
        private TreeNode CreateNodeDBBuffer()
        {
            // DBBuffer works the same way: one node and one page, with no item children.
            ProjectTreeData tag = new ProjectTreeData(ProjectTreeCategory.DBBufferSummary);
            TreeNode node = CreateNode(tag, ImageKeyDBBuffer);
            return node;
        }

        /// <summary>
        /// セキュリティノードを作成する
        /// </summary>
        /// <returns>セキュリティノード</returns>
        private TreeNode CreateNodeSecurity()
        {
            // Security is a single settings node; OpeningMenu cancels the context menu for it.
            ProjectTreeData tag = new ProjectTreeData(ProjectTreeCategory.Security);
            TreeNode node = CreateNode(tag, ImageKeySecurity);
            return node;
        }

        /// <summary>
        /// マトリクスLEDノードを作成する
        /// </summary>
        /// <returns>マトリクスLEDノード</returns>
        private TreeNode CreateNodeMatricLED()
        {
            // The matrix LED node is created with the MatrixLED category and stored in
            // m_nodeMatricLED.
            ProjectTreeData tag = new ProjectTreeData(ProjectTreeCategory.MatrixLED);
            TreeNode node = CreateNode(tag, ImageKeyMatrixLED);
            return node;
        }
        #endregion

        #region PageControl
        /// <summary>
        /// リソースを読み込む
        /// </summary>
        public override void LoadResource()
        {
            // The control and its context menu are both passed to ResourceHelper with the same
            // ResourceManager taken from the generated Resources class.
            System.Resources.ResourceManager resources = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
            ResourceHelper.LoadResource(resources, this, m_menu);

            // 画面テキストリソース
            m_nodeBasic.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ProjectTreeControl_m_nodeBasic_Text;
            // The root node's text is not set here, because DataToViewProject overwrites it with
            // the project name on each refresh. These category texts persist, since DataToView
            // clears only the children of summary nodes.
            m_nodeJob.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ProjectTreeControl_m_nodeJob_Text;
            m_nodeAccessDevice.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ProjectTreeControl_m_nodeAccessDevice_Text;
            m_nodeDeviceTag.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ProjectTreeControl_m_nodeDeviceTag_Text;
            m_nodeAccessServer.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ProjectTreeControl_m_nodeAccessServer_Text;
            m_nodeAccessTable.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ProjectTreeControl_m_nodeAccessTable_Text;
            m_nodeNetwork.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ProjectTreeControl_m_nodeNetwork_Text;
            m_nodeOption.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ProjectTreeControl_m_nodeOption_Text;
            m_nodeVariable.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ProjectTreeControl_m_nodeVariable_Text;
            m_nodeDBBuffer.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ProjectTreeControl_m_nodeDBBuffer_Text;
            m_nodeSecurity.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ProjectTreeControl_m_nodeSecurity_Text;
            m_nodeMatricLED.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ProjectTreeControl_m_nodeMatricLED_Text;
        }

        /// <summary>
        /// ページが開始されたときの処理を行う
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // The flag turns EnterPage into a no-op while this control is already changing pages.
            // A call that arrives while it is set is ignored, so the tree is not rebuilt in the
            // middle of another change.
            if (!m_pageChanging)
            {
                // The flag is set before DoEnterPage so that the child clears and the SelectedNode
                // assignment inside it do not start a second page change through BeforeSelectTree.
                m_pageChanging = true;
                DoEnterPage(pageData);
                m_pageChanging = false;
            }
        }

        /// <summary>
        /// ページが開始されたときの処理を行う
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        private void DoEnterPage(PageData pageData)
        {
            // The tree is rebuilt first because ToTreeData looks up item nodes by order. Without
            // fresh children it would fall back to a summary category.
            DataToView();
            // Example: a PageData of category JobSummary with Order 3 becomes JobSetting with
            // Order 3 if a job node with ODR 3 exists after the refresh. If no such node exists,
            // it becomes plain JobSummary.
            m_currentProjectTreeData = ToTreeData(pageData);
            ProjectTreeData treeData = m_currentProjectTreeData;
            // Every value ToTreeData returns has a node in the tree. The fixed categories always
            // exist, and the item categories are returned only after FindNode has found them, so
            // this lookup always finds a node.
            TreeNode node = FindNode(m_nodeProject, treeData);
            // The node is assigned only when it differs from the current selection. Because
            // EnterPage holds m_pageChanging, the BeforeSelect raised by the assignment does not
            // call ChangePage.
            if (m_tree.SelectedNode != node)
            {
                m_tree.SelectedNode = node;
            }
        }

        /// <summary>
        /// データをビューに展開する
        /// </summary>
        private void DataToView()
        {
            // m_dataSet is replaced on every refresh. The DataRows that the builders store on node
            // tags belong to this instance, and ViewToData writes this same instance back.
            BusinessLogicLayer.BLInterface.EditTreeFormIF.GetData(out m_dataSet);

            // BeginUpdate holds off repainting while every branch is cleared and refilled, and
            // EndUpdate redraws the tree once at the end.
            m_tree.BeginUpdate();
            // The branch refreshes are independent of one another. Each reads its own table from
            // m_dataSet, and only the project name comes from a separate ProjectInfoFormIF call.
            DataToViewProject();
            DataToViewJob();
            DataToViewAccessDevice();
            DataToViewDeviceTag();
            DataToViewAccessServer();
            DataToViewAccessTable();
            m_tree.EndUpdate();
        }

        /// <summary>
        /// プロジェクト階層のデータをビューに展開する
        /// </summary>
        private void DataToViewProject()
        {
            DataSet dataSet;
            // The project name is read from a separate DataSet returned by ProjectInfoFormIF, not
            // from m_dataSet.
            BusinessLogicLayer.BLInterface.ProjectInfoFormIF.GetData(out dataSet);
            using (DataTable tableProject = dataSet.Tables["PROJECT"])
            {
                // If there are several PROJECT rows, the PRJ_NM of the last one wins. If there are
                // none, the root keeps its previous text.
                foreach (DataRow row in tableProject.Rows)
                {
                    m_nodeProject.Text = (string)row["PRJ_NM"];     // プロジェクト名
                }
            }
        }

        /// <summary>
        /// Job設定階層のデータをビューに展開する
        /// </summary>
        private void DataToViewJob()
        {
            // Clearing first discards the job nodes from the previous refresh. Any TreeNode
            // reference held across DataToView then no longer belongs to the tree, which is why
            // callers use FindNode afterwards to get the new node.
            m_nodeJob.Nodes.Clear();

            DataTable table = m_dataSet.Tables["EDITTREE_JOBS"];
            // Every row is returned, sorted by ODR in ascending order, which gives the display
            // order of the children. DropNode compares sibling indexes on the assumption that they
            // follow this order.
            DataRow[] rows = table.Select(string.Empty, "ODR");
            ushort delFg;
            TreeNode node;
            foreach (DataRow row in rows)
            {
                // Only rows with DLT_FG equal to 0 become nodes. Rows with any other value stay in
                // the DataSet but are not shown, and OneShot and the communication tests filter on
                // the same flag.
                delFg = (ushort)row["DLT_FG"];
                if (0 == delFg)
                {
                    node = CreateNodeJobSetting(row);
                    m_nodeJob.Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// アクセス機器設定階層のデータをビューに展開する
        /// </summary>
        private void DataToViewAccessDevice()
        {
            // This is the same clear-and-rebuild as DataToViewJob, applied to the device branch,
            // so device nodes from earlier refreshes stop being part of the tree here.
            m_nodeAccessDevice.Nodes.Clear();

            DataTable table = m_dataSet.Tables["EDITTREE_DEVICES"];
            // Device children are ordered by ODR, which puts the device with order 1 first. That
            // device is the one the drag code keeps fixed.
            DataRow[] rows = table.Select(string.Empty, "ODR");
            ushort delFg;
            TreeNode node;
            foreach (DataRow row in rows)
            {
                // Devices flagged with a non-zero DLT_FG are left out, so they cannot be selected,
                // dragged or tested.
                delFg = (ushort)row["DLT_FG"];
                if (0 == delFg)
                {
                    node = CreateNodeAccessDeviceSetting(row);
                    m_nodeAccessDevice.Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// デバイスタグ設定階層のデータをビューに展開する
        /// </summary>
        private void DataToViewDeviceTag()
        {
            // The tag branch is emptied before its rows are read, so a tag removed from the data
            // disappears from the tree on the next refresh.
            m_nodeDeviceTag.Nodes.Clear();

            DataTable table = m_dataSet.Tables["EDITTREE_TAGS"];
            // Tags are listed in ODR order, the same order DropNode rewrites when a tag is
            // dragged.
            DataRow[] rows = table.Select(string.Empty, "ODR");
            ushort delFg;
            TreeNode node;
            foreach (DataRow row in rows)
            {
                // The DLT_FG filter hides deleted tags exactly as it does for the other branches.
                delFg = (ushort)row["DLT_FG"];
                if (0 == delFg)
                {
                    node = CreateNodeDeviceTagSetting(row);
                    m_nodeDeviceTag.Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// アクセスサーバ設定階層のデータをビューに展開する
        /// </summary>
        private void DataToViewAccessServer()
        {
            // The server branch is rebuilt from EDITTREE_SERVERS. CommuTestSrv reads the same
            // table name from a fresh DataSet.
            m_nodeAccessServer.Nodes.Clear();

            DataTable table = m_dataSet.Tables["EDITTREE_SERVERS"];
            // Servers are ordered by ODR so that sibling indexes follow the order values used by
            // DropNode.
            DataRow[] rows = table.Select(string.Empty, "ODR");
            ushort delFg;
            TreeNode node;
            foreach (DataRow row in rows)
            {
                // Only live servers, with DLT_FG equal to 0, become nodes. CommuTestSrv applies
                // the same condition when it looks one up.
                delFg = (ushort)row["DLT_FG"];
                if (0 == delFg)
                {
                    node = CreateNodeAccessServerSetting(row);
                    m_nodeAccessServer.Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// アクセステーブル設定階層のデータをビューに展開する
        /// </summary>
        private void DataToViewAccessTable()
        {
            // The access table branch is the last one refilled before EndUpdate repaints the tree.
            m_nodeAccessTable.Nodes.Clear();

            DataTable table = m_dataSet.Tables["EDITTREE_ACCESS_TABLES"];
            // Access tables are sorted by ODR, like every other item branch.
            DataRow[] rows = table.Select(string.Empty, "ODR");
            ushort delFg;
            TreeNode node;
            foreach (DataRow row in rows)
            {
                // Tables with a non-zero DLT_FG remain in m_dataSet but get no node.
                delFg = (ushort)row["DLT_FG"];
                if (0 == delFg)
                {
                    node = CreateNodeAccessTableSetting(row);
                    m_nodeAccessTable.Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// ビューのデータを保存する
        /// </summary>
        private void ViewToData()
        {
            // Writes back the whole DataSet loaded by the last DataToView, including any ODR
            // values changed in place by DropNode. It has to run before the next DataToView, which
            // replaces m_dataSet.
            BusinessLogicLayer.BLInterface.EditTreeFormIF.SetData(m_dataSet);
        }

        /// <summary>
        /// 指定したプロジェクトツリーデータを持つノードを探して返す
        /// </summary>
        /// <param name="node">探し始めるノード</param>
        /// <param name="treeData">プロジェクトツリーデータ</param>
        /// <returns>ノード</returns>
        private TreeNode FindNode(TreeNode node, ProjectTreeData treeData)
        {
            // The search is a preorder depth-first walk: it tests the starting node, then each
            // child subtree in display order, and returns the first match. Example: searching from
            // m_nodeProject for JobSetting with order 2 checks Project, Basic and the Job summary,
            // then the job children until the one tagged with order 2.
            ProjectTreeData nodeTreeData = (ProjectTreeData)node.Tag;
            // Both Category and Order must match, so a summary node and an item node are never
            // confused, and neither are two items in different branches that share the same order.
            if (nodeTreeData.Category == treeData.Category && nodeTreeData.Order == treeData.Order)
            {
                return node;
            }

            TreeNode foundNode;
            foreach (TreeNode child in node.Nodes)
            {
                foundNode = FindNode(child, treeData);
                if (foundNode != null)
                {
                    return foundNode;
                }
            }
            // Null means nothing in this subtree matched. Every caller except DoEnterPage checks
            // for null before selecting the result, and DoEnterPage's input always has a node.
            return null;
        }

        /// <summary>
        /// 他のページに変更できるかどうかを判断する
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        /// <returns>可否</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // This control never blocks leaving its page.
            return true;
        }

        /// <summary>
        /// ページを終了するときの処理を行う
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void LeavePage(PageData pageData)
        {
        }

        /// <summary>
        /// 機能ボタンイベント処理
        /// </summary>
        /// <param name="processData">機能ボタンイベント通知データ</param>
        /// <returns>処理結果フラグ</returns>
        public override bool ProcessItem(ProcessData processData)
        {
            // Categories with no case below leave the result false.
            bool isSucceeded = false;
            switch (processData.Category)
            {
                case ProcessCategory.Add:
                    isSucceeded = AddItem();
                    break;
                case ProcessCategory.Delete:
                    isSucceeded = DeleteItem();
                    break;
                case ProcessCategory.Edit:
                    isSucceeded = EditItem();
                    break;
                case ProcessCategory.OneShot:
                    isSucceeded = OneShot();
                    break;
                case ProcessCategory.CommuTestDev:
                    isSucceeded = CommuTestDev();
                    break;
                case ProcessCategory.CommuTestSrv:
                    isSucceeded = CommuTestSrv();
                    break;
                case ProcessCategory.CopyAdd:
                    isSucceeded = AddCopyItem();
                    break;
            }
            return isSucceeded;
        }

        /// <summary>
        /// ノード右クリックメニュー−追加
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool AddItem()
        {
            // The summary node and every item node of a branch lead to the same add routine, so
            // Add works whichever of them is selected. Any other category returns false.
            bool isSucceeded = false;
            if (m_tree.SelectedNode != null)
            {
                ProjectTreeData treeData = (ProjectTreeData)m_tree.SelectedNode.Tag;
                switch (treeData.Category)
                {
                    case ProjectTreeCategory.JobSummary:
                    case ProjectTreeCategory.JobSetting:
                        isSucceeded = AddJob();
                        break;
                    case ProjectTreeCategory.AccessDeviceSummary:
                    case ProjectTreeCategory.AccessDeviceSetting:
                        isSucceeded = AddAccessDevice();
                        break;
                    case ProjectTreeCategory.DeviceTagSummary:
                    case ProjectTreeCategory.DeviceTagSetting:
                        isSucceeded = AddDeviceTag();
                        break;
                    case ProjectTreeCategory.AccessServerSummary:
                    case ProjectTreeCategory.AccessServerSetting:
                        isSucceeded = AddAccessServer();
                        break;
                    case ProjectTreeCategory.AccessTableSummary:
                    case ProjectTreeCategory.AccessTableSetting:
                        isSucceeded = AddAccessTable();
                        break;
                }
            }
            return isSucceeded;
        }

        /// <summary>
        /// ジョブ設定登録
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool AddJob()
        {
            // BeginChangeItem is inherited. When it returns false, nothing is changed and the
            // method returns false.
            if (!BeginChangeItem())
                return (false);

            // The editor is given this control. Add reports the new job's order, which the tree
            // and the page data use to identify the job.
            JobEditor editor = new JobEditor(this);
            UInt16 newOrder;
            UInt16 newId;
            bool isSucceeded = editor.Add(out newOrder, out newId);

            if (isSucceeded)
            {
                // The flag is set before the refresh so that clearing the job children and
                // selecting the new node do not each start a page change through BeforeSelectTree.
                m_pageChanging = true;
                DataToView();
                // Example: if the editor reports order 4, the lookup targets the JobSetting node
                // with Order 4 among the freshly built job children.
                ProjectTreeData treeData = new ProjectTreeData(ProjectTreeCategory.JobSetting, newOrder);
                TreeNode node = FindNode(m_nodeJob, treeData);
                // If no rebuilt node has that order, the selection is left as it is, but the page
                // change is still requested.
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                // ToPageData turns JobSetting with order 4 into the JobSummary page with order 4.
                // The Reason is set to Update before the request is made.
                PageData pageData = ToPageData(treeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                // The new tree data is stored before ChangePage so that anything that reads
                // m_currentProjectTreeData during the change sees the target, such as the
                // IsEnable* queries. The saved value is put back if the change is refused.
                m_currentProjectTreeData = treeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                // EndChangeItem pairs with the BeginChangeItem call at the start of this method,
                // and the flag is cleared only after it returns.
                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// アクセス機器設定登録
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool AddAccessDevice()
        {
            // Device addition follows the same sequence as AddJob: the change is opened, the
            // editor is called, the tree is refreshed, the new node is reselected and a page
            // change is requested.
            if (!BeginChangeItem())
                return (false);

            AccessDeviceEditor editor = new AccessDeviceEditor(this);
            UInt16 newOrder;
            UInt16 newId;
            // The device editor reports the order of the new device, which becomes the
            // AccessDeviceSetting Order searched for below.
            bool isSucceeded = editor.Add(out newOrder, out newId);

            if (isSucceeded)
            {
                m_pageChanging = true;
                DataToView();
                // The lookup starts at the device summary node, so only the device branch is
                // searched.
                ProjectTreeData treeData = new ProjectTreeData(ProjectTreeCategory.AccessDeviceSetting, newOrder);
                TreeNode node = FindNode(m_nodeAccessDevice, treeData);
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                PageData pageData = ToPageData(treeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                // The previous tree data is kept in a local so that a refused page change leaves
                // the IsEnable* queries pointing at the node that stayed open.
                m_currentProjectTreeData = treeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// デバイスタグ登録
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool AddDeviceTag()
        {
            // Tag addition uses the same guarded sequence; if BeginChangeItem refuses, the editor
            // is never created.
            if (!BeginChangeItem())
                return (false);

            DeviceTagEditor editor = new DeviceTagEditor(this);
            UInt16 newOrder;
            UInt16 newId;
            // The tag editor's Add reports the order of the new tag.
            bool isSucceeded = editor.Add(out newOrder, out newId);

            if (isSucceeded)
            {
                m_pageChanging = true;
                DataToView();
                // The new tag is identified by category DeviceTagSetting and the reported order,
                // which matches how DataToViewDeviceTag tagged the rebuilt nodes.
                ProjectTreeData treeData = new ProjectTreeData(ProjectTreeCategory.DeviceTagSetting, newOrder);
                TreeNode node = FindNode(m_nodeDeviceTag, treeData);
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                PageData pageData = ToPageData(treeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                // The current tree data switches to the new tag before the page change and is
                // restored if ChangePage returns false.
                m_currentProjectTreeData = treeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// アクセスサーバ登録
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool AddAccessServer()
        {
            // Server addition mirrors the other add routines and is opened with BeginChangeItem.
            if (!BeginChangeItem())
                return (false);

            AccessServerEditor editor = new AccessServerEditor(this);
            UInt16 newOrder;
            UInt16 newId;
            // The editor's reported order identifies the server node after the refresh.
            bool isSucceeded = editor.Add(out newOrder, out newId);

            if (isSucceeded)
            {
                m_pageChanging = true;
                DataToView();
                // The search is limited to the server summary's subtree.
                ProjectTreeData treeData = new ProjectTreeData(ProjectTreeCategory.AccessServerSetting, newOrder);
                TreeNode node = FindNode(m_nodeAccessServer, treeData);
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                PageData pageData = ToPageData(treeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                // The new server becomes the current tree data, unless the page change is refused.
                m_currentProjectTreeData = treeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// アクセステーブル登録
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool AddAccessTable()
        {
            // Table addition mirrors the other add routines and begins with BeginChangeItem.
            if (!BeginChangeItem())
                return (false);

            AccessTableEditor editor = new AccessTableEditor(this);
            UInt16 newOrder;
            UInt16 newId;
            // AccessTableEditor.Add reports the order of the created table.
            bool isSucceeded = editor.Add(out newOrder, out newId);

            if (isSucceeded)
            {
                m_pageChanging = true;
                DataToView();
                // The lookup uses AccessTableSetting and the new order, which matches the tags
                // built by CreateNodeAccessTableSetting.
                ProjectTreeData treeData = new ProjectTreeData(ProjectTreeCategory.AccessTableSetting, newOrder);
                TreeNode node = FindNode(m_nodeAccessTable, treeData);
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                PageData pageData = ToPageData(treeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                // The target is stored before ChangePage and restored if the change is refused.
                m_currentProjectTreeData = treeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// ノード右クリックメニュー−削除
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool DeleteItem()
        {
            // Unlike add, a summary node and an item node go to different routines here. A summary
            // node deletes every item of its branch, and an item node deletes only itself.
            bool isSucceeded = false;
            if (m_tree.SelectedNode != null)
            {
                ProjectTreeData treeData = (ProjectTreeData)m_tree.SelectedNode.Tag;
                switch (treeData.Category)
                {
                    case ProjectTreeCategory.JobSummary:
                        isSucceeded = DeleteAllJob();
                        break;
                    case ProjectTreeCategory.JobSetting:
                        isSucceeded = DeleteJob();
                        break;
                    case ProjectTreeCategory.AccessDeviceSummary:
                        isSucceeded = DeleteAllAccessDevice();
                        break;
                    case ProjectTreeCategory.AccessDeviceSetting:
                        isSucceeded = DeleteAccessDevice();
                        break;
                    case ProjectTreeCategory.DeviceTagSummary:
                        isSucceeded = DeleteAllDeviceTag();
                        break;
                    case ProjectTreeCategory.DeviceTagSetting:
                        isSucceeded = DeleteDeviceTag();
                        break;
                    case ProjectTreeCategory.AccessServerSummary:
                        isSucceeded = DeleteAllAccessServer();
                        break;
                    case ProjectTreeCategory.AccessServerSetting:
                        isSucceeded = DeleteAccessServer();
                        break;
                    case ProjectTreeCategory.AccessTableSummary:
                        isSucceeded = DeleteAllAccessTable();
                        break;
                    case ProjectTreeCategory.AccessTableSetting:
                        isSucceeded = DeleteAccessTable();
                        break;
                }
            }
            return isSucceeded;
        }

        /// <summary>
        /// ジョブ設定削除
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool DeleteJob()
        {
            if (!BeginChangeItem())
                return (false);

            // The selected node's Order identifies the job to delete. It is read before
            // DataToView, which discards this node.
            ProjectTreeData treeData = m_tree.SelectedNode.Tag as ProjectTreeData;
            JobEditor editor = new JobEditor(this);
            // DeleteByOrder is given only the order number; the job's ID is not used here.
            bool isSucceeded = editor.DeleteByOrder(treeData.Order);
            if (isSucceeded)
            {
                m_pageChanging = true;
                DataToView();
                // After the deletion the job's node no longer exists, so the selection and the
                // page fall back to the Job summary.
                ProjectTreeData newTreeData = new ProjectTreeData(ProjectTreeCategory.JobSummary);
                TreeNode node = FindNode(m_nodeJob, newTreeData);
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                PageData pageData = ToPageData(newTreeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                m_currentProjectTreeData = newTreeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// ジョブ設定全削除
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool DeleteAllJob()
        {
            if (!BeginChangeItem())
                return (false);

            JobEditor editor = new JobEditor(this);
            // DeleteAll covers the whole job list. The selection stays on the summary node, which
            // is found again after the refresh.
            bool isSucceeded = editor.DeleteAll();
            if (isSucceeded)
            {
                m_pageChanging = true;
                DataToView();
                // The summary is looked up by category alone. Because it was built with the
                // single-argument constructor, it matches regardless of the order the deleted
                // items had.
                ProjectTreeData treeData = new ProjectTreeData(ProjectTreeCategory.JobSummary);
                TreeNode node = FindNode(m_nodeJob, treeData);
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                PageData pageData = ToPageData(treeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                m_currentProjectTreeData = treeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// アクセス機器設定削除
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool DeleteAccessDevice()
        {
            if (!BeginChangeItem())
                return (false);

            // The device to delete is taken from the current selection, so this works only when an
            // AccessDeviceSetting node is selected, as DeleteItem ensures.
            ProjectTreeData treeData = m_tree.SelectedNode.Tag as ProjectTreeData;
            AccessDeviceEditor editor = new AccessDeviceEditor(this);
            // The device editor removes the device by its order number.
            bool isSucceeded = editor.DeleteByOrder(treeData.Order);
            if (isSucceeded)
            {
                m_pageChanging = true;
                DataToView();
                // The deleted device's node is gone after the refresh, so the device summary
                // becomes the target.
                ProjectTreeData newTreeData = new ProjectTreeData(ProjectTreeCategory.AccessDeviceSummary);
                TreeNode node = FindNode(m_nodeAccessDevice, newTreeData);
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                PageData pageData = ToPageData(newTreeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                m_currentProjectTreeData = newTreeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// アクセス機器設定全削除
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool DeleteAllAccessDevice()
        {
            if (!BeginChangeItem())
                return (false);

            AccessDeviceEditor editor = new AccessDeviceEditor(this);
            // Every device is removed through the editor in a single call.
            bool isSucceeded = editor.DeleteAll();
            if (isSucceeded)
            {
                m_pageChanging = true;
                DataToView();
                // The branch root is reselected because it is the only device-branch node sure to
                // exist after the deletion.
                ProjectTreeData treeData = new ProjectTreeData(ProjectTreeCategory.AccessDeviceSummary);
                TreeNode node = FindNode(m_nodeAccessDevice, treeData);
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                PageData pageData = ToPageData(treeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                m_currentProjectTreeData = treeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// デバイスタグ削除
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool DeleteDeviceTag()
        {
            if (!BeginChangeItem())
                return (false);

            // The tag's order is read from the selected node before the refresh replaces that
            // node.
            ProjectTreeData treeData = m_tree.SelectedNode.Tag as ProjectTreeData;
            DeviceTagEditor editor = new DeviceTagEditor(this);
            // DeleteByOrder removes the tag with this order.
            bool isSucceeded = editor.DeleteByOrder(treeData.Order);
            if (isSucceeded)
            {
                m_pageChanging = true;
                DataToView();
                // The selection and page fall back to the tag summary.
                ProjectTreeData newTreeData = new ProjectTreeData(ProjectTreeCategory.DeviceTagSummary);
                TreeNode node = FindNode(m_nodeDeviceTag, newTreeData);
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                PageData pageData = ToPageData(newTreeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                m_currentProjectTreeData = newTreeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// デバイスタグ全削除
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool DeleteAllDeviceTag()
        {
            if (!BeginChangeItem())
                return (false);

            DeviceTagEditor editor = new DeviceTagEditor(this);
            // Every tag is removed through DeleteAll.
            bool isSucceeded = editor.DeleteAll();
            if (isSucceeded)
            {
                m_pageChanging = true;
                DataToView();
                // The tag summary node keeps the selection after the refresh.
                ProjectTreeData treeData = new ProjectTreeData(ProjectTreeCategory.DeviceTagSummary);
                TreeNode node = FindNode(m_nodeDeviceTag, treeData);
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                PageData pageData = ToPageData(treeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                m_currentProjectTreeData = treeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// アクセスサーバ削除
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool DeleteAccessServer()
        {
            if (!BeginChangeItem())
                return (false);

            // The server to delete is identified by the Order on the selected node.
            ProjectTreeData treeData = m_tree.SelectedNode.Tag as ProjectTreeData;
            AccessServerEditor editor = new AccessServerEditor(this);
            // AccessServerEditor removes the server by its order.
            bool isSucceeded = editor.DeleteByOrder(treeData.Order);
            if (isSucceeded)
            {
                m_pageChanging = true;
                DataToView();
                // The server summary replaces the deleted server as the selection and the page.
                ProjectTreeData newTreeData = new ProjectTreeData(ProjectTreeCategory.AccessServerSummary);
                TreeNode node = FindNode(m_nodeAccessServer, newTreeData);
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                PageData pageData = ToPageData(newTreeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                m_currentProjectTreeData = newTreeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// アクセスサーバ全削除
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool DeleteAllAccessServer()
        {
            if (!BeginChangeItem())
                return (false);

            AccessServerEditor editor = new AccessServerEditor(this);
            // All servers are removed through DeleteAll.
            bool isSucceeded = editor.DeleteAll();
            if (isSucceeded)
            {
                m_pageChanging = true;
                DataToView();
                // The server summary node is reselected after the branch is rebuilt.
                ProjectTreeData treeData = new ProjectTreeData(ProjectTreeCategory.AccessServerSummary);
                TreeNode node = FindNode(m_nodeAccessServer, treeData);
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                PageData pageData = ToPageData(treeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                m_currentProjectTreeData = treeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// アクセステーブル削除
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool DeleteAccessTable()
        {
            if (!BeginChangeItem())
                return (false);

            // The table's order is captured from the selected node before DataToView discards that
            // node.
            ProjectTreeData treeData = m_tree.SelectedNode.Tag as ProjectTreeData;
            AccessTableEditor editor = new AccessTableEditor(this);
            // The access table editor deletes by order.
            bool isSucceeded = editor.DeleteByOrder(treeData.Order);
            if (isSucceeded)
            {
                m_pageChanging = true;
                DataToView();
                // The table summary becomes the selection and the page after the deletion.
                ProjectTreeData newTreeData = new ProjectTreeData(ProjectTreeCategory.AccessTableSummary);
                TreeNode node = FindNode(m_nodeAccessTable, newTreeData);
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                PageData pageData = ToPageData(newTreeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                m_currentProjectTreeData = newTreeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// アクセステーブル全削除
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool DeleteAllAccessTable()
        {
            if (!BeginChangeItem())
                return (false);

            AccessTableEditor editor = new AccessTableEditor(this);
            // DeleteAll clears the access table list.
            bool isSucceeded = editor.DeleteAll();
            if (isSucceeded)
            {
                m_pageChanging = true;
                DataToView();
                // The table summary node is found again after the refresh and selected.
                ProjectTreeData treeData = new ProjectTreeData(ProjectTreeCategory.AccessTableSummary);
                TreeNode node = FindNode(m_nodeAccessTable, treeData);
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                PageData pageData = ToPageData(treeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                m_currentProjectTreeData = treeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// ノード右クリックメニュー−編集
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool EditItem()
        {
            // Only item nodes can be edited. A summary node or any other category leaves the
            // result false.
            bool isSucceeded = false;
            if (m_tree.SelectedNode != null)
            {
                ProjectTreeData treeData = (ProjectTreeData)m_tree.SelectedNode.Tag;
                switch (treeData.Category)
                {
                    case ProjectTreeCategory.JobSetting:
                        isSucceeded = EditJob();
                        break;
                    case ProjectTreeCategory.AccessDeviceSetting:
                        isSucceeded = EditAccessDevice();
                        break;
                    case ProjectTreeCategory.DeviceTagSetting:
                        isSucceeded = EditDeviceTag();
                        break;
                    case ProjectTreeCategory.AccessServerSetting:
                        isSucceeded = EditAccessServer();
                        break;
                    case ProjectTreeCategory.AccessTableSetting:
                        isSucceeded = EditAccessTable();
                        break;
                }
            }
            return isSucceeded;
        }

        /// <summary>
        /// ジョブ設定変更
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool EditJob()
        {
            if (!BeginChangeItem())
                return (false);

            // The tree data of the selected job is reused after the refresh to find the job's new
            // node by the same category and order.
            ProjectTreeData treeData = m_tree.SelectedNode.Tag as ProjectTreeData;
            JobEditor editor = new JobEditor(this);
            // EditByOrder is given the job's order. A false result leaves the tree and the page
            // unchanged.
            bool isSucceeded = editor.EditByOrder(treeData.Order);

            if (isSucceeded)
            {
                m_pageChanging = true;
                DataToView();
                // This search looks up the order the job had before the edit.
                TreeNode node = FindNode(m_nodeJob, treeData);
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                PageData pageData = ToPageData(treeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                // The edited job's tree data becomes current, and it is restored if the page
                // change is refused.
                m_currentProjectTreeData = treeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// アクセス機器設定変更
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool EditAccessDevice()
        {
            if (!BeginChangeItem())
                return (false);

            // The device to edit is taken from the selected node's tag.
            ProjectTreeData treeData = m_tree.SelectedNode.Tag as ProjectTreeData;
            AccessDeviceEditor editor = new AccessDeviceEditor(this);
            // The device editor works on the device with this order.
            bool isSucceeded = editor.EditByOrder(treeData.Order);

            if (isSucceeded)
            {
                m_pageChanging = true;
                DataToView();
                // After the refresh the device is found again by its previous category and order.
                TreeNode node = FindNode(m_nodeAccessDevice, treeData);
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                PageData pageData = ToPageData(treeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                m_currentProjectTreeData = treeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// デバイスタグ設定変更
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool EditDeviceTag()
        {
            if (!BeginChangeItem())
                return (false);

            // The selected tag's order is passed to the editor and reused to reselect the tag
            // afterwards.
            ProjectTreeData treeData = m_tree.SelectedNode.Tag as ProjectTreeData;
            DeviceTagEditor editor = new DeviceTagEditor(this);
            // EditByOrder returns false if nothing should change in the tree.
            bool isSucceeded = editor.EditByOrder(treeData.Order);

            if (isSucceeded)
            {
                m_pageChanging = true;
                DataToView();
                // The tag node rebuilt by DataToView is located by the same category and order as
                // before.
                TreeNode node = FindNode(m_nodeDeviceTag, treeData);
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                PageData pageData = ToPageData(treeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                m_currentProjectTreeData = treeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// アクセスサーバ変更
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool EditAccessServer()
        {
            if (!BeginChangeItem())
                return (false);

            // The server's tree data serves both as input to the editor and as the lookup value
            // after the refresh.
            ProjectTreeData treeData = m_tree.SelectedNode.Tag as ProjectTreeData;
            AccessServerEditor editor = new AccessServerEditor(this);
            // The server editor is given the order of the selected server.
            bool isSucceeded = editor.EditByOrder(treeData.Order);

            if (isSucceeded)
            {
                m_pageChanging = true;
                DataToView();
                // The search stays within the server branch.
                TreeNode node = FindNode(m_nodeAccessServer, treeData);
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                PageData pageData = ToPageData(treeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                m_currentProjectTreeData = treeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// アクセステーブル変更
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool EditAccessTable()
        {
            if (!BeginChangeItem())
                return (false);

            // The table's tree data is read from the selection before the editor runs.
            ProjectTreeData treeData = m_tree.SelectedNode.Tag as ProjectTreeData;
            AccessTableEditor editor = new AccessTableEditor(this);
            // The access table editor edits the table with this order.
            bool isSucceeded = editor.EditByOrder(treeData.Order);

            if (isSucceeded)
            {
                m_pageChanging = true;
                DataToView();
                // The rebuilt table node is found again by category and order.
                TreeNode node = FindNode(m_nodeAccessTable, treeData);
                if (node != null)
                {
                    m_tree.SelectedNode = node;
                }
                PageData pageData = ToPageData(treeData);
                pageData.Reason = PageReason.Update;

                // ページ遷移できない場合は状態を戻す
                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                m_currentProjectTreeData = treeData;
                bool ret = ChangePage(pageData);
                if (!ret)
                {
                    m_currentProjectTreeData = bufTreeData;
                }

                EndChangeItem();
                m_pageChanging = false;
            }
            return isSucceeded;
        }

        /// <summary>
        /// ノード右クリックメニュー−コピー追加
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool AddCopyItem()
        {
            // Copying needs a source item, so only item categories are handled here. A summary
            // node returns false.
            bool isSucceeded = false;
            if (m_tree.SelectedNode != null)
            {
                ProjectTreeData treeData = (ProjectTreeData)m_tree.SelectedNode.Tag;
                switch (treeData.Category)
                {
                    case ProjectTreeCategory.JobSetting:
                        isSucceeded = AddCopyJob();
                        break;
                    case ProjectTreeCategory.AccessDeviceSetting:
                        isSucceeded = AddCopyAccessDevice();
                        break;
                    case ProjectTreeCategory.DeviceTagSetting:
                        isSucceeded = AddCopyDeviceTag();
                        break;
                    case ProjectTreeCategory.AccessServerSetting:
                        isSucceeded = AddCopyAccessServer();
                        break;
                    case ProjectTreeCategory.AccessTableSetting:
                        isSucceeded = AddCopyAccessTable();
                        break;
                }
            }
            return isSucceeded;
        }

        /// <summary>
        /// ツリー表示更新
        /// </summary>
        /// <param name="category">選択するノードのカテゴリ</param>
        /// <param name="node">探し始めるノード</param>
        /// <param name="order">選択するノードの順番</param>
        private void DisplayUpdate(ProjectTreeCategory category, TreeNode node, UInt16 order = 0)
        {
            // ツリー表示更新
            m_pageChanging = true;
            // Callers must already have called BeginChangeItem successfully, because this method
            // ends with EndChangeItem. It repeats the refresh, reselect and page-change sequence
            // of the add methods for the category and order given.
            DataToView();
            // With the default order of 0, the lookup targets a node tagged with order 0. The copy
            // methods always pass the order reported by AddCopy.
            ProjectTreeData treeData = new ProjectTreeData(category, order);
            TreeNode targetNode = FindNode(node, treeData);
            if (targetNode != null)
            {
                m_tree.SelectedNode = targetNode;
            }
            PageData pageData = ToPageData(treeData);
            pageData.Reason = PageReason.Update;

            // ページ遷移できない場合は状態を戻す
            ProjectTreeData bufTreeData = m_currentProjectTreeData;
            // The target becomes the current tree data before ChangePage, and the previous value
            // is restored if the change is refused.
            m_currentProjectTreeData = treeData;
            bool ret = ChangePage(pageData);
            if (!ret)
            {
                m_currentProjectTreeData = bufTreeData;
            }

            EndChangeItem();
            m_pageChanging = false;
        }


        /// <summary>
        /// ジョブ設定コピー登録
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool AddCopyJob()
        {
            if (!BeginChangeItem())
                return (false);

            JobEditor editor = new JobEditor(this);
            UInt16 newOrder;
            ProjectTreeData treeData = m_tree.SelectedNode.Tag as ProjectTreeData;
            // AddCopy receives the selected job's order as the source of the copy and reports the
            // order of the job it creates.
            bool isSucceeded = editor.AddCopy(treeData.Order, out newOrder);

            if (isSucceeded)
            {
                // The copy is selected under the Job summary using the order reported by AddCopy.
                DisplayUpdate(ProjectTreeCategory.JobSetting, m_nodeJob, newOrder);
            }
            return isSucceeded;
        }

        /// <summary>
        /// アクセス機器設定コピー登録
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool AddCopyAccessDevice()
        {
            if (!BeginChangeItem())
                return (false);

            AccessDeviceEditor editor = new AccessDeviceEditor(this);
            UInt16 newOrder;
            ProjectTreeData treeData = m_tree.SelectedNode.Tag as ProjectTreeData;
            // The device selected as the source is identified by its Order; the copy's order comes
            // back through newOrder.
            bool isSucceeded = editor.AddCopy(treeData.Order, out newOrder);

            if (isSucceeded)
            {
                // The device copy is searched for only under the device summary.
                DisplayUpdate(ProjectTreeCategory.AccessDeviceSetting, m_nodeAccessDevice, newOrder);
            }
            return isSucceeded;
        }

        /// <summary>
        /// デバイスタグ設定コピー登録
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool AddCopyDeviceTag()
        {
            if (!BeginChangeItem())
                return (false);

            DeviceTagEditor editor = new DeviceTagEditor(this);
            UInt16 newOrder;
            ProjectTreeData treeData = m_tree.SelectedNode.Tag as ProjectTreeData;
            // The tag editor copies the tag with the selected order.
            bool isSucceeded = editor.AddCopy(treeData.Order, out newOrder);

            if (isSucceeded)
            {
                // The copied tag is reselected by its reported order.
                DisplayUpdate(ProjectTreeCategory.DeviceTagSetting, m_nodeDeviceTag, newOrder);
            }
            return isSucceeded;
        }

        /// <summary>
        /// アクセスサーバコピー登録
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool AddCopyAccessServer()
        {
            if (!BeginChangeItem())
                return (false);

            AccessServerEditor editor = new AccessServerEditor(this);
            UInt16 newOrder;
            ProjectTreeData treeData = m_tree.SelectedNode.Tag as ProjectTreeData;
            // The selected server's order is the source passed to AddCopy.
            bool isSucceeded = editor.AddCopy(treeData.Order, out newOrder);

            if (isSucceeded)
            {
                // The server copy becomes the selection and the page after the refresh.
                DisplayUpdate(ProjectTreeCategory.AccessServerSetting, m_nodeAccessServer, newOrder);
            }
            return isSucceeded;
        }

        /// <summary>
        /// アクセステーブルコピー登録
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool AddCopyAccessTable()
        {
            if (!BeginChangeItem())
                return (false);

            AccessTableEditor editor = new AccessTableEditor(this);
            UInt16 newOrder;
            ProjectTreeData treeData = m_tree.SelectedNode.Tag as ProjectTreeData;
            // The table with the selected order is copied.
            bool isSucceeded = editor.AddCopy(treeData.Order, out newOrder);

            if (isSucceeded)
            {
                // The copied table is selected under the table summary.
                DisplayUpdate(ProjectTreeCategory.AccessTableSetting, m_nodeAccessTable, newOrder);
            }
            return isSucceeded;
        }

        /// <summary>
        /// ノード右クリックメニュー−「ワンショット」
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool OneShot()
        {
            // A fresh DataSet is read instead of m_dataSet, so the job is looked up in the
            // business layer's current data.
            ProjectTreeData treeData = m_tree.SelectedNode.Tag as ProjectTreeData;
            DataSet dataSet;
            BusinessLogicLayer.BLInterface.EditTreeFormIF.GetData(out dataSet);
            ushort jobId;
            using (DataTable table = dataSet.Tables["EDITTREE_JOBS"])
            {
                // Example: a selected job with order 3 gives the filter ODR='3' AND DLT_FG='0'.
                // Each matching row gets its own OneShot call with its JB_ID.
                DataRow[] rows = table.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                    "ODR", treeData.Order, "DLT_FG", (ushort)0)); ;
                foreach (DataRow row in rows)
                {
                    jobId = (UInt16)row["JB_ID"];
                    // A separate OnlineActionCall is created for each row and disposed by the
                    // using block after its OneShot call.
                    using (OnlineActionCall call = new OnlineActionCall(this))
                    {
                        call.OneShot(jobId);
                    }
                }
            }
            // True is returned even when no row matched and no call was made.
            return true;
        }

        /// <summary>
        /// ノード右クリックメニュー−「通信テスト(機器)」
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool CommuTestDev()
        {
            ProjectTreeData treeData = m_tree.SelectedNode.Tag as ProjectTreeData;
            DataSet dataSet;
            bool result = false;
            // As in OneShot, the device row is read from a fresh DataSet, not from the rows stored
            // on the tree nodes.
            BusinessLogicLayer.BLInterface.EditTreeFormIF.GetData(out dataSet);
            using (DataTable table = dataSet.Tables["EDITTREE_DEVICES"])
            {
                DataRow[] rows = table.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                    "ODR", treeData.Order, "DLT_FG", (ushort)0)); ;
                // The test runs only when exactly one live device has this order. Zero matches or
                // several matches leave the result false.
                if (1 == rows.Length)
                {
                    UInt16 uDevId = (UInt16)rows[0]["DEV_ID"];
                    string uDevName = (string)rows[0]["DEV_NM"];
                    UInt16 uDevTypeCd = (UInt16)rows[0]["DEV_TYP_CD"];
                    using (OnlineActionCall call = new OnlineActionCall(this))
                    {
                        // The result is set only after deviceCommuTest returns. If that call
                        // throws, the using block still disposes the call object.
                        call.deviceCommuTest(uDevId, uDevName);
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// ノード右クリックメニュー−「通信テスト(サーバ)」
        /// </summary>
        /// <returns>処理結果フラグ</returns>
        private bool CommuTestSrv()
        {
            ProjectTreeData treeData = m_tree.SelectedNode.Tag as ProjectTreeData;
            DataSet dataSet;
            bool result = false;
            // The server row is read from a fresh DataSet returned by EditTreeFormIF.
            BusinessLogicLayer.BLInterface.EditTreeFormIF.GetData(out dataSet);
            using (DataTable table = dataSet.Tables["EDITTREE_SERVERS"])
            {
                DataRow[] rows = table.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                    "ODR", treeData.Order, "DLT_FG", (ushort)0)); ;
                // As with devices, the server test runs only for exactly one live row with the
                // selected order.
                if (1 == rows.Length)
                {
                    UInt16 uSrvId = (UInt16)rows[0]["SRV_ID"];
                    string uSrvName = (string)rows[0]["SRV_NM"];

                    using (OnlineActionCall call = new OnlineActionCall(this))
                    {
                        // The server ID and name from that row are what the test receives.
                        call.serverCommuTest(uSrvId, uSrvName);
                        result = true;
                    }
                }
            }
            return result;
        }
        #endregion

        #region ページ
        /// <summary>
        /// ページデータをプロジェクトツリーデータに変換する
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        /// <returns>プロジェクトツリーデータ</returns>
        private ProjectTreeData ToTreeData(PageData pageData)
        {
            ProjectTreeData treeData = null;
            // Home pages use their Order to pick a level: 1 selects Basic, 2 selects Option and
            // any other value selects the root. This reverses the mapping in ToPageData.
            switch (pageData.Category)
            {
                case PageCategory.Home:
                    if (1 == pageData.Order)
                    {
                        treeData = new ProjectTreeData(ProjectTreeCategory.Basic);
                    }
                    else if (2 == pageData.Order)
                    {
                        treeData = new ProjectTreeData(ProjectTreeCategory.Option);
                    }
                    else
                    {
                        treeData = new ProjectTreeData(ProjectTreeCategory.Project);
                    }
                    break;
                case PageCategory.JobSummary:
                    // An order above zero asks for a specific job. If the current tree has no job
                    // node with that order, the summary is used instead, so the result always
                    // names a node that exists.
                    if (0 < pageData.Order)
                    {
                        treeData = new ProjectTreeData(ProjectTreeCategory.JobSetting, pageData.Order);
                        TreeNode node = FindNode(m_nodeJob, treeData);
                        if (node == null)
                        {
                            treeData = new ProjectTreeData(ProjectTreeCategory.JobSummary);
                        }
                    }
                    else
                    {
                        treeData = new ProjectTreeData(ProjectTreeCategory.JobSummary);
                    }
                    break;
                case PageCategory.AccessDeviceSummary:
                    // The device branch follows the same rule: a positive order selects that
                    // device if its node exists, and otherwise the summary is selected.
                    if (0 < pageData.Order)
                    {
                        treeData = new ProjectTreeData(ProjectTreeCategory.AccessDeviceSetting, pageData.Order);
                        TreeNode node = FindNode(m_nodeAccessDevice, treeData);
                        if (node == null)
                        {
                            treeData = new ProjectTreeData(ProjectTreeCategory.AccessDeviceSummary);
                        }
                    }
                    else
                    {
                        treeData = new ProjectTreeData(ProjectTreeCategory.AccessDeviceSummary);
                    }
                    break;
                case PageCategory.DeviceTagSummary:
                    // A tag page with a positive order selects that tag, and falls back to the tag
                    // summary when the tree has no node with that order.
                    if (0 < pageData.Order)
                    {
                        treeData = new ProjectTreeData(ProjectTreeCategory.DeviceTagSetting, pageData.Order);
                        TreeNode node = FindNode(m_nodeDeviceTag, treeData);
                        if (node == null)
                        {
                            treeData = new ProjectTreeData(ProjectTreeCategory.DeviceTagSummary);
                        }
                    }
                    else
                    {
                        treeData = new ProjectTreeData(ProjectTreeCategory.DeviceTagSummary);
                    }
                    break;
                case PageCategory.AccessServerSummary:
                    // A server page maps to a server node only if a node with that order is found.
                    if (0 < pageData.Order)
                    {
                        treeData = new ProjectTreeData(ProjectTreeCategory.AccessServerSetting, pageData.Order);
                        TreeNode node = FindNode(m_nodeAccessServer, treeData);
                        if (node == null)
                        {
                            treeData = new ProjectTreeData(ProjectTreeCategory.AccessServerSummary);
                        }
                    }
                    else
                    {
                        treeData = new ProjectTreeData(ProjectTreeCategory.AccessServerSummary);
                    }
                    break;
                case PageCategory.AccessTableSummary:
                    // A table page with an order that no node has ends on the table summary.
                    if (0 < pageData.Order)
                    {
                        treeData = new ProjectTreeData(ProjectTreeCategory.AccessTableSetting, pageData.Order);
                        TreeNode node = FindNode(m_nodeAccessTable, treeData);
                        if (node == null)
                        {
                            treeData = new ProjectTreeData(ProjectTreeCategory.AccessTableSummary);
                        }
                    }
                    else
                    {
                        treeData = new ProjectTreeData(ProjectTreeCategory.AccessTableSummary);
                    }
                    break;
                // Each fixed settings page maps to its single node.
                case PageCategory.NetworkSetting:
                    treeData = new ProjectTreeData(ProjectTreeCategory.Network);
                    break;
                case PageCategory.VariableSetting:
                    treeData = new ProjectTreeData(ProjectTreeCategory.VariableSummary);
                    break;
                case PageCategory.DBBufferSetting:
                    treeData = new ProjectTreeData(ProjectTreeCategory.DBBufferSummary);
                    break;
                case PageCategory.SecuritySetting:
                    treeData = new ProjectTreeData(ProjectTreeCategory.Security);
                    break;
                case PageCategory.MatrixLEDSetting:
                    treeData = new ProjectTreeData(ProjectTreeCategory.MatrixLED);
                    break;
                default:
                    // Page categories with no node in this tree select the root.
                    treeData = new ProjectTreeData(ProjectTreeCategory.Project);
                    break;
            }
            return treeData;
        }

        /// <summary>
        /// プロジェクトツリーデータをページデータに変換する
        /// </summary>
        /// <param name="treeData">プロジェクトツリーデータ</param>
        /// <returns>ページデータ</returns>
        private PageData ToPageData(ProjectTreeData treeData)
        {
            // Item categories pass their order through so that the page can open that item.
            // Summary and fixed categories leave it at 0.
            PageCategory category = PageCategory.None;
            ushort order = 0;
            switch (treeData.Category)
            {
                case ProjectTreeCategory.JobSummary:
                    category = PageCategory.JobSummary;
                    break;
                case ProjectTreeCategory.JobSetting:
                    category = PageCategory.JobSummary;
                    order = treeData.Order;
                    break;
                case ProjectTreeCategory.AccessDeviceSummary:
                    category = PageCategory.AccessDeviceSummary;
                    break;
                case ProjectTreeCategory.AccessDeviceSetting:
                    category = PageCategory.AccessDeviceSummary;
                    order = treeData.Order;
                    break;
                case ProjectTreeCategory.DeviceTagSummary:
                    category = PageCategory.DeviceTagSummary;
                    break;
                case ProjectTreeCategory.DeviceTagSetting:
                    category = PageCategory.DeviceTagSummary;
                    order = treeData.Order;
                    break;
                case ProjectTreeCategory.AccessServerSummary:
                    category = PageCategory.AccessServerSummary;
                    break;
                case ProjectTreeCategory.AccessServerSetting:
                    category = PageCategory.AccessServerSummary;
                    order = treeData.Order;
                    break;
                case ProjectTreeCategory.AccessTableSummary:
                    category = PageCategory.AccessTableSummary;
                    break;
                case ProjectTreeCategory.AccessTableSetting:
                    category = PageCategory.AccessTableSummary;
                    order = treeData.Order;
                    break;
                case ProjectTreeCategory.Network:
                    category = PageCategory.NetworkSetting;
                    break;
                case ProjectTreeCategory.VariableSummary:
                    category = PageCategory.VariableSetting;
                    break;
                // VariableSetting and DBBufferSetting nodes are never built in this tree, but they
                // map to the same pages as their summaries.
                case ProjectTreeCategory.VariableSetting:
                    category = PageCategory.VariableSetting;
                    break;
                case ProjectTreeCategory.DBBufferSummary:
                    category = PageCategory.DBBufferSetting;
                    break;
                case ProjectTreeCategory.DBBufferSetting:
                    category = PageCategory.DBBufferSetting;
                    break;
                // The structure categories have cases here and an image key, but no node for them
                // is added to the tree.
                case ProjectTreeCategory.StructureSummary:
                    category = PageCategory.StructureSummary;
                    break;
                case ProjectTreeCategory.StructureSetting:
                    category = PageCategory.StructureSummary;
                    break;
                case ProjectTreeCategory.Security:
                    category = PageCategory.SecuritySetting;
                    break;
                case ProjectTreeCategory.MatrixLED:
                    category = PageCategory.MatrixLEDSetting;
                    break;
                // Basic and Option share the Home page and are told apart by orders 1 and 2, which
                // ToTreeData reverses.
                case ProjectTreeCategory.Basic:
                    category = PageCategory.Home;
                    order = 1;
                    break;
                case ProjectTreeCategory.Option:
                    category = PageCategory.Home;
                    order = 2;
                    break;
                case ProjectTreeCategory.Project:
                default:
                    category = PageCategory.Home;
                    // For the root, the order depends on the node the user was on. From any node
                    // in the Basic branch the Home page gets order 1, from any node in the Option
                    // branch it gets order 2, and from Basic, Option or the root itself it gets 0.
                    // Example: clicking the root while a device is shown gives Home with order 1.
                    switch (m_currentProjectTreeData.Category)
                    {
                        case ProjectTreeCategory.JobSummary:
                        case ProjectTreeCategory.JobSetting:
                        case ProjectTreeCategory.AccessDeviceSummary:
                        case ProjectTreeCategory.AccessDeviceSetting:
                        case ProjectTreeCategory.DeviceTagSummary:
                        case ProjectTreeCategory.DeviceTagSetting:
                        case ProjectTreeCategory.AccessServerSummary:
                        case ProjectTreeCategory.AccessServerSetting:
                        case ProjectTreeCategory.AccessTableSummary:
                        case ProjectTreeCategory.AccessTableSetting:
                        case ProjectTreeCategory.Network:
                            order = 1;
                            break;
                        case ProjectTreeCategory.VariableSummary:
                        case ProjectTreeCategory.VariableSetting:
                        case ProjectTreeCategory.DBBufferSummary:
                        case ProjectTreeCategory.DBBufferSetting:
                        case ProjectTreeCategory.StructureSummary:
                        case ProjectTreeCategory.StructureSetting:
                        case ProjectTreeCategory.Security:
                        case ProjectTreeCategory.MatrixLED:
                            order = 2;
                            break;
                    }
                    break;
            }
            return new PageData(category, order);
        }

        /// <summary>
        /// ツリーを選択するのに先立ち選択ノード情報をチェックする
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void BeforeSelectTree(object sender, TreeViewCancelEventArgs e)
        {
            // When m_pageChanging is set, the selection was made by code in this control, and it
            // is let through without any page change.
            if (!m_pageChanging)
            {
                m_pageChanging = true;
                // 選択ノード情報チェック
                ProjectTreeData treeData = (ProjectTreeData)e.Node.Tag;
                // ToPageData runs while m_currentProjectTreeData still holds the previous node.
                // This matters only for the root, whose Home order is chosen from that previous
                // node.
                PageData pageData = ToPageData(treeData);

                ProjectTreeData bufTreeData = m_currentProjectTreeData;
                m_currentProjectTreeData = treeData;
                // The current tree data is switched before ChangePage so that code reached during
                // the change sees the new target.
                bool isSucceeded = ChangePage(pageData);
                if (isSucceeded)
                {
                    // After a successful change, focus is set on this control.
                    this.Focus();
                }
                else
                {
                    // A refused change restores the previous tree data and cancels the new
                    // selection, so the tree keeps showing the node of the page that stayed open.
                    m_currentProjectTreeData = bufTreeData;
                    e.Cancel = true;    // ノードの選択を行わない
                }

                m_pageChanging = false;
            }
        }
        #endregion

        #region ノードポップアップメニュー
        /// <summary>
        /// ツリーでマウスのボタンが上げられた
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void MouseUpTree(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)     // 右クリック
            {
                // e.Location is relative to m_tree, while Show positions the menu relative to this
                // control. The two coincide because m_tree is docked to fill the control from (0,
                // 0).
                TreeNode node = m_tree.GetNodeAt(e.Location);
                // The menu opens only over the node that is already selected, because OpeningMenu
                // and every menu action work on m_tree.SelectedNode.
                if (node != null && node == m_tree.SelectedNode)    // 右クリックしたノードを対象とする
                {
                    m_menu.Show(this, e.Location);
                }
            }
        }

        /// <summary>
        /// ツリーがダブルクリックされた
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void MouseDoubleClickTree(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)  // 左クリック
            {
                TreeNode node = m_tree.GetNodeAt(e.Location);
                // Acting only on the selected node keeps the double-click consistent with the page
                // that BeforeSelectTree has already opened for it.
                if (node != null && m_tree.SelectedNode == node)     // ダブルクリックしたノードが選択されている
                {
                    ProjectTreeData treeData = (ProjectTreeData)m_tree.SelectedNode.Tag;
                    switch (treeData.Category)
                    {
                        case ProjectTreeCategory.JobSetting:
                        case ProjectTreeCategory.AccessDeviceSetting:
                        case ProjectTreeCategory.DeviceTagSetting:
                        case ProjectTreeCategory.AccessServerSetting:
                        case ProjectTreeCategory.AccessTableSetting:
                            // A double-click on an item node behaves like the Edit command.
                            EditItem();
                            break;
                        case ProjectTreeCategory.JobSummary:
                        case ProjectTreeCategory.AccessDeviceSummary:
                        case ProjectTreeCategory.DeviceTagSummary:
                        case ProjectTreeCategory.AccessServerSummary:
                        case ProjectTreeCategory.AccessTableSummary:
                            // Count is converted to decimal for the comparison, which is the same
                            // as testing for zero. A double-click on an empty summary starts Add,
                            // and a summary that already has items does nothing.
                            if (new decimal(0) == m_tree.SelectedNode.Nodes.Count)  // 子要素がない
                            {
                                AddItem();
                            }
                            break;
                    }
                }
            }
        }
        #endregion

        #region ノードドラッグ・ドロップ
        /// <summary>
        /// ツリーでドラッグが開始された
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void ItemDragTree(object sender, ItemDragEventArgs e)
        {
            // Only a left-button drag of a draggable node starts a move.
            if (MouseButtons.Left == e.Button)  // 左ボタン
            {
                TreeNode source = e.Item as TreeNode;
                if (source != null)
                {
                    bool isSucceeded = CanDrag(source);
                    if (isSucceeded)
                    {
                        // DoDragDrop inside DragNode blocks until the item is dropped or the drag
                        // is cancelled. AllowDrop is therefore true only while this drag is in
                        // progress, and otherwise nothing can be dropped on the tree.
                        m_tree.AllowDrop = true;
                        DragNode(sender as TreeView, source);
                        m_tree.AllowDrop = false;
                    }
                }
            }
        }

        /// <summary>
        /// ノードがドラッグ可能かどうかを調べる
        /// </summary>
        /// <param name="source">ノード</param>
        /// <returns>可否</returns>
        private bool CanDrag(TreeNode source)
        {
            bool isDraggable = false;
            // Only the selected node can be dragged, so the source is always the node whose page
            // was last opened through the tree.
            if (source.IsSelected)  // 選択されている
            {
                ProjectTreeData sourceTreeData = (ProjectTreeData)source.Tag;
                ProjectTreeCategory sourceCategory = sourceTreeData.Category;
                if (sourceTreeData != null)
                {
                    // Access devices can be moved, except the one with order 1. Jobs, tags,
                    // servers and tables can be moved without exception. Summary and fixed nodes
                    // can never be dragged.
                    if (ProjectTreeCategory.AccessDeviceSetting == sourceCategory)
                    {
                        if (1 != sourceTreeData.Order)      // 機器ID１ではない
                        {
                            isDraggable = true;
                        }
                    }
                    else if (ProjectTreeCategory.JobSetting == sourceCategory ||
                        ProjectTreeCategory.DeviceTagSetting == sourceCategory ||
                        ProjectTreeCategory.AccessServerSetting == sourceCategory ||
                        ProjectTreeCategory.AccessTableSetting == sourceCategory)
                    {
                        isDraggable = true;
                    }
                }
            }
            return isDraggable;
        }

        /// <summary>
        /// ノードをドラッグする
        /// </summary>
        /// <param name="tree">ツリービュー</param>
        /// <param name="source">ノード</param>
        private void DragNode(TreeView tree, TreeNode source)
        {
            // The source is reselected and the tree focused before DoDragDrop, so the dragged node
            // stays the selection when the drag begins.
            tree.SelectedNode = source;
            tree.Focus();
            tree.DoDragDrop(source, DragDropEffects.Move);
        }

        /// <summary>
        /// ツリー上でドラッグ操作が行われている間に発生する
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void DragOverTree(object sender, DragEventArgs e)
        {
            // Starting from None means a payload that is not a TreeNode, or one that does not
            // allow Move, is refused.
            e.Effect = DragDropEffects.None;        // ドロップ先効果

            if (e.Data.GetDataPresent(typeof(TreeNode)) &&
                (e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
            {
                e.Effect = DragDropEffects.Move;    // 移動
            }

            if (DragDropEffects.None != e.Effect)
            {
                TreeView tree = sender as TreeView;
                TreeNode source = (TreeNode)e.Data.GetData(typeof(TreeNode));
                // The drag coordinates are in screen space, so they are converted to tree
                // coordinates before the hit test.
                TreeNode target = tree.GetNodeAt(tree.PointToClient(new Point(e.X, e.Y)));

                bool isSucceeded = CanDrop(source, target);
                if (isSucceeded)
                {
                    // Selecting the hovered target during the drag raises BeforeSelect. Because
                    // m_pageChanging is not set during a drag, that selection goes through
                    // ChangePage like a click, and a refusal cancels it.
                    if (!target.IsSelected)                 // 選択されていない
                    {
                        tree.SelectedNode = target;         // 選択
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;        // ドロップ先効果
                }
            }
        }

        /// <summary>
        /// 指定したノードにドロップできるかどうかを調べる
        /// </summary>
        /// <param name="source">ノード</param>
        /// <param name="target">ノード</param>
        /// <returns>可否</returns>
        private bool CanDrop(TreeNode source, TreeNode target)
        {
            bool isDroppable = false;
            if (target != null && source != null)
            {
                ProjectTreeData sourceTreeData = (ProjectTreeData)source.Tag;
                ProjectTreeData targetTreeData = (ProjectTreeData)target.Tag;
                // Source and target must share a category, which also keeps a drop within one
                // branch, since each item category lives under a single summary node. Dropping a
                // node on itself passes this check and leaves every ODR unchanged.
                if (targetTreeData.Category == sourceTreeData.Category)
                {
                    if (ProjectTreeCategory.AccessDeviceSetting == targetTreeData.Category)
                    {
                        // An access device cannot be dropped onto the device with order 1 either,
                        // so that device never changes position.
                        if (1 != targetTreeData.Order)      // 機器ID１ではない
                        {
                            isDroppable = true;
                        }
                    }
                    else
                    {
                        isDroppable = true;
                    }
                }
            }
            return isDroppable;
        }

        /// <summary>
        /// ツリー上にドロップされた場合に発生する
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void DragDropTree(object sender, DragEventArgs e)
        {
            // CanDrop is checked again because the node under the cursor at release can differ
            // from the last one accepted in DragOverTree.
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                TreeView tree = sender as TreeView;
                TreeNode source = (TreeNode)e.Data.GetData(typeof(TreeNode));
                TreeNode target = tree.GetNodeAt(tree.PointToClient(new Point(e.X, e.Y)));

                bool isSucceeded = CanDrop(source, target);
                if (isSucceeded)
                {
                    DropNode(source, target);
                }
                else
                {
                    e.Effect = DragDropEffects.None;        // ドロップ先効果 
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;        // ドロップ先効果 
            }
        }

        /// <summary>
        /// 指定したノードにドロップする
        /// </summary>
        /// <param name="source">ノード</param>
        /// <param name="target">ノード</param>
        private void DropNode(TreeNode source, TreeNode target)
        {
            ProjectTreeData sourceTreeData = (ProjectTreeData)source.Tag;
            ProjectTreeData targetTreeData = (ProjectTreeData)target.Tag;
            // Source and target are siblings, since CanDrop accepts only the same category. The
            // indexes in parent.Nodes decide which rows lie between them and get shifted.
            TreeNode parent = source.Parent;

            DataRow targetRow = targetTreeData.Row;
            // The source takes the target's ODR, and every node between them moves one step toward
            // the source's old place.
            ushort targetOrder = (UInt16)targetRow["ODR"];
            targetRow = sourceTreeData.Row;
            targetRow["ODR"] = targetOrder;
            // Example of a move up: orders 1 to 5 sit at indexes 0 to 4, and the source at index 4
            // (ODR 5) is dropped on index 1 (ODR 2). The source becomes 2, and indexes 3, 2 and 1
            // go from 4, 3 and 2 to 5, 4 and 3, giving 1, 2 (source), 3, 4, 5.
            if (target.Index < source.Index)    // ターゲットが近い
            {
                for (int i = source.Index - 1; target.Index <= i; i--)
                {
                    TreeNode node = parent.Nodes[i];
                    ProjectTreeData treeData = (ProjectTreeData)node.Tag;
                    targetRow = treeData.Row;
                    ushort order = (UInt16)targetRow["ODR"];
                    targetRow["ODR"] = order + 1;
                }
            }
            else                                // 遠い
            {
                // Example of a move down: the source at index 1 (ODR 2) is dropped on index 3 (ODR
                // 4). The source becomes 4, and indexes 2 and 3 go from 3 and 4 to 2 and 3.
                for (int i = source.Index + 1; i <= target.Index; i++)
                {
                    TreeNode node = parent.Nodes[i];
                    ProjectTreeData treeData = (ProjectTreeData)node.Tag;
                    targetRow = treeData.Row;
                    ushort order = (UInt16)targetRow["ODR"];
                    targetRow["ODR"] = order - 1;
                }
            }

            // The modified rows are written back before DataToView, which reloads m_dataSet and
            // would otherwise lose the new orders.
            ViewToData();
            // The flag is set only now, so the BeforeSelect events raised by the rebuild and the
            // reselect below do not trigger extra page changes.
            m_pageChanging = true;
            DataToView();

            // After the reload, the moved item is looked up from the root by its category and its
            // new order, which is the target's former ODR.
            ProjectTreeData treeData2 = new ProjectTreeData(sourceTreeData.Category, targetOrder);
            target = FindNode(m_nodeProject, treeData2);
            if (target != null)
            {
                m_tree.SelectedNode = target;
            }
            PageData pageData = ToPageData(treeData2);
            pageData.Reason = PageReason.Update;

            // ページ遷移できない場合は状態を戻す
            ProjectTreeData bufTreeData = m_currentProjectTreeData;
            // The moved item becomes the current tree data unless ChangePage refuses the change.
            m_currentProjectTreeData = treeData2;
            bool ret = ChangePage(pageData);
            if (!ret)
            {
                m_currentProjectTreeData = bufTreeData;
            }

            m_pageChanging = false;
        }
        #endregion

        #region ノード右クリックメニュー
        /// <summary>
        /// ノード右クリックメニュー−展開
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OpeningMenu(object sender, CancelEventArgs e)
        {
            // The menu is opened only over the selected node (see MouseUpTree), so SelectedNode
            // decides which items are enabled.
            ProjectTreeData treeData = (ProjectTreeData)m_tree.SelectedNode.Tag;

            // The optional items are reset first so that nothing enabled for a previous node
            // carries over. Add and Delete are not touched here.
            m_menuAddCopyItem.Enabled = false;
            m_menuOneShot.Enabled = false;
            m_menuCommuTestDev.Enabled = false;
            m_menuCommuTestSrv.Enabled = false;
            switch (treeData.Category)
            {
                // A device node offers copy and the device communication test.
                case ProjectTreeCategory.AccessDeviceSetting:
                    m_menuAddCopyItem.Enabled = true;
                    m_menuCommuTestDev.Enabled = true;
                    break;
                // A server node offers copy and the server communication test.
                case ProjectTreeCategory.AccessServerSetting:
                    m_menuAddCopyItem.Enabled = true;
                    m_menuCommuTestSrv.Enabled = true;
                    break;
                // A job node offers copy and one-shot.
                case ProjectTreeCategory.JobSetting:
                    m_menuAddCopyItem.Enabled = true;
                    m_menuOneShot.Enabled = true;
                    break;
                case ProjectTreeCategory.DeviceTagSetting:
                case ProjectTreeCategory.AccessTableSetting:
                    m_menuAddCopyItem.Enabled = true;
                    break;
                // Summary nodes open the menu with every optional item disabled, so only the items
                // that are not reset above remain enabled.
                case ProjectTreeCategory.JobSummary:
                case ProjectTreeCategory.AccessDeviceSummary:
                case ProjectTreeCategory.DeviceTagSummary:
                case ProjectTreeCategory.AccessServerSummary:
                case ProjectTreeCategory.AccessTableSummary:
                    break;
                default:
                    // Any other category, such as the root, Basic, Option or the fixed settings
                    // nodes, gets no menu at all.
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        ///   「追加」ボタンがクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void ClickMenuAddItem(object sender, EventArgs e)
        {
            // The menu handlers discard the result; each operation reports failure only through
            // its return value.
            AddItem();
        }

        /// <summary>
        ///   「削除」ボタンがクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void ClickMenuDeleteItem(object sender, EventArgs e)
        {
            DeleteItem();
        }

        /// <summary>
        ///   「コピー追加」ボタンがクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void ClickMenuAddCopyItem(object sender, EventArgs e)
        {
            AddCopyItem();
        }

        /// <summary>
        /// 「ワンショット」ボタンがクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void ClickMenuOneShot(object sender, EventArgs e)
        {
            OneShot();
        }

        /// <summary>
        /// 「通信テスト(機器)」ボタンがクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void ClickMenuCommuTestDev(object sender, EventArgs e)
        {
            CommuTestDev();
        }

        /// <summary>
        /// 「通信テスト(サーバ)」ボタンがクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void ClickMenuCommuTestSrv(object sender, EventArgs e)
        {
            CommuTestSrv();
        }
        #endregion

        #region ショートカットキー制御
        /// <summary>
        /// 指定された機能を実行できるかどうかを取得する（追加）
        /// </summary>
        /// <returns>可否</returns>
        public bool IsEnableAddItem()
        {
            bool result = false;
            // These checks read m_currentProjectTreeData, the node whose page is open, rather than
            // the tree's selection. The two can differ while a page change is under way.
            switch (m_currentProjectTreeData.Category)
            {
                case ProjectTreeCategory.JobSummary:
                case ProjectTreeCategory.JobSetting:
                case ProjectTreeCategory.AccessDeviceSummary:
                case ProjectTreeCategory.AccessDeviceSetting:
                case ProjectTreeCategory.DeviceTagSummary:
                case ProjectTreeCategory.DeviceTagSetting:
                case ProjectTreeCategory.AccessServerSummary:
                case ProjectTreeCategory.AccessServerSetting:
                case ProjectTreeCategory.AccessTableSummary:
                case ProjectTreeCategory.AccessTableSetting:
                    result = true;
                    break;
            }

            return result;
        }

        /// <summary>
        /// 指定された機能を実行できるかどうかを取得する（削除）
        /// </summary>
        /// <returns>可否</returns>
        public bool IsEnableDeleteItem()
        {
            bool result = false;
            // Delete is allowed on the same categories as Add, because DeleteItem handles both
            // summary nodes, which delete everything, and item nodes.
            switch (m_currentProjectTreeData.Category)
            {
                case ProjectTreeCategory.JobSummary:
                case ProjectTreeCategory.JobSetting:
                case ProjectTreeCategory.AccessDeviceSummary:
                case ProjectTreeCategory.AccessDeviceSetting:
                case ProjectTreeCategory.DeviceTagSummary:
                case ProjectTreeCategory.DeviceTagSetting:
                case ProjectTreeCategory.AccessServerSummary:
                case ProjectTreeCategory.AccessServerSetting:
                case ProjectTreeCategory.AccessTableSummary:
                case ProjectTreeCategory.AccessTableSetting:
                    result = true;
                    break;
            }

            return result;
        }

        /// <summary>
        /// 指定された機能を実行できるかどうかを取得する（コピー追加）
        /// </summary>
        /// <returns>可否</returns>
        public bool IsEnableAddCopyItem()
        {
            bool result = false;
            // Copy needs an existing item, so only item categories qualify, matching AddCopyItem.
            switch (m_currentProjectTreeData.Category)
            {
                case ProjectTreeCategory.JobSetting:
                case ProjectTreeCategory.AccessDeviceSetting:
                case ProjectTreeCategory.DeviceTagSetting:
                case ProjectTreeCategory.AccessServerSetting:
                case ProjectTreeCategory.AccessTableSetting:
                    result = true;
                    break;
            }

            return result;
        }

        /// <summary>
        /// 指定された機能を実行できるかどうかを取得する（ワンショット）
        /// </summary>
        /// <returns>可否</returns>
        public bool IsEnableOneShot()
        {
            bool result = false;
            ProjectTreeCategory category = m_currentProjectTreeData.Category;
            // Only a job item offers one-shot, which matches the menu state set by OpeningMenu.
            if (ProjectTreeCategory.JobSetting == category)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 指定された機能を実行できるかどうかを取得する（通信テスト機器）
        /// </summary>
        /// <returns>可否</returns>
        public bool IsEnableCommuTestDev()
        {
            bool result = false;
            ProjectTreeCategory category = m_currentProjectTreeData.Category;
            // The device communication test is available only when the open page belongs to a
            // device item.
            if (ProjectTreeCategory.AccessDeviceSetting == category)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 指定された機能を実行できるかどうかを取得する（通信テストサーバ）
        /// </summary>
        /// <returns>可否</returns>
        public bool IsEnableCommuTestSrv()
        {
            bool result = false;
            ProjectTreeCategory category = m_currentProjectTreeData.Category;
            // The server communication test is available only for a server item.
            if (ProjectTreeCategory.AccessServerSetting == category)
            {
                result = true;
            }
            return result;
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// プロジェクトツリー
        /// </summary>
        private CustomTreeView m_tree;

        /// <summary>
        /// ノード右クリックメニュー
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_menu;

        /// <summary>
        /// メニュー「追加」
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuAddItem;

        /// <summary>
        /// メニュー「削除」
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuDeleteItem;

        /// <summary>
        /// メニュー「コピー追加」
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuAddCopyItem;

        /// <summary>
        /// メニュー区切り
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator m_menuSeparator;

        /// <summary>
        /// メニュー「ワンショット」
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuOneShot;

        /// <summary>
        /// メニュー「通信テスト(機器)」
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuCommuTestDev;

        /// <summary>
        /// メニュー「通信テスト(サーバ)」
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuCommuTestSrv;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            // components is the container the context menu was created with, so disposing it also
            // disposes the menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_tree = new CustomTreeView();
            this.m_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuAddItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuAddCopyItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.m_menuOneShot = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuCommuTestDev = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuCommuTestSrv = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menu.SuspendLayout();
            this.SuspendLayout();

            // m_tree
            this.m_tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tree.Location = new System.Drawing.Point(0, 0);
            this.m_tree.Name = "m_tree";
            this.m_tree.Size = new System.Drawing.Size(207, 515);
            this.m_tree.TabIndex = 0;
            this.m_tree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ItemDragTree);
            this.m_tree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.BeforeSelectTree);
            this.m_tree.DragDrop += new System.Windows.Forms.DragEventHandler(this.DragDropTree);
            this.m_tree.DragOver += new System.Windows.Forms.DragEventHandler(this.DragOverTree);
            this.m_tree.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MouseDoubleClickTree);
            this.m_tree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MouseUpTree);

            // m_menu
            this.m_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.m_menuAddItem,
                this.m_menuDeleteItem,
                this.m_menuAddCopyItem,
                this.m_menuSeparator,
                this.m_menuOneShot,
                this.m_menuCommuTestDev,
                this.m_menuCommuTestSrv});
            this.m_menu.Name = "m_menu";
            this.m_menu.Size = new System.Drawing.Size(153, 120);
            this.m_menu.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenu);

            // m_menuAddItem
            this.m_menuAddItem.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.AddItem_24;
            this.m_menuAddItem.Name = "m_menuAddItem";
            this.m_menuAddItem.Size = new System.Drawing.Size(152, 22);
            this.m_menuAddItem.Click += new System.EventHandler(this.ClickMenuAddItem);

            // m_menuDeleteItem
            this.m_menuDeleteItem.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.DeleteItem_24;
            this.m_menuDeleteItem.Name = "m_menuDeleteItem";
            this.m_menuDeleteItem.Size = new System.Drawing.Size(152, 22);
            this.m_menuDeleteItem.Click += new System.EventHandler(this.ClickMenuDeleteItem);

            // m_menuSeparator
            this.m_menuSeparator.Name = "m_menuSeparator";
            this.m_menuSeparator.Size = new System.Drawing.Size(149, 6);

            // m_menuOneShot
            this.m_menuOneShot.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.OneShot_24;
            this.m_menuOneShot.Name = "m_menuOneShot";
            this.m_menuOneShot.Size = new System.Drawing.Size(152, 22);
            this.m_menuOneShot.Click += new System.EventHandler(this.ClickMenuOneShot);

            // m_menuAddCopyItem
            this.m_menuAddCopyItem.Name = "m_menuAddCopyItem";
            this.m_menuAddCopyItem.Size = new System.Drawing.Size(152, 22);
            this.m_menuAddCopyItem.Click += new System.EventHandler(this.ClickMenuAddCopyItem);

            // m_menuCommuTestDev
            this.m_menuCommuTestDev.Name = "m_menuCommuTestDev";
            this.m_menuCommuTestDev.Size = new System.Drawing.Size(152, 22);
            this.m_menuCommuTestDev.Text = "DEV";
            this.m_menuCommuTestDev.Click += new System.EventHandler(this.ClickMenuCommuTestDev);

            // m_menuCommuTestSrv
            this.m_menuCommuTestSrv.Name = "m_menuCommuTestSrv";
            this.m_menuCommuTestSrv.Size = new System.Drawing.Size(152, 22);
            this.m_menuCommuTestSrv.Text = "SRV";
            this.m_menuCommuTestSrv.Click += new System.EventHandler(this.ClickMenuCommuTestSrv);

            // ProjectTreeControl
            this.Controls.Add(this.m_tree);
            this.Name = "ProjectTreeControl";
            this.Size = new System.Drawing.Size(207, 515);
            this.m_menu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
