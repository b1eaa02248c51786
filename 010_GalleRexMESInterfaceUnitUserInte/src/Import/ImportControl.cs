/*
 * Runs an import page built from two trees: the left one holds the items read from an import file,
 * the right one holds the current project. EnterPage reads the file inside a progress dialog, and
 * DataToView then fills both trees and the lookup maps keyed by category, ID and parent. Checking
 * left nodes cascades to children, parents and every item they reference, directly or indirectly.
 * The Add button matches each checked item to a right node and marks it as an update, or creates a
 * new right node. On OK, ViewToData writes those marks into the result DataSet before ImportFormIF
 * checks, imports and commits it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Import
{
    /// <summary>
    /// インポート画面
    /// </summary>
    public partial class ImportControl : PageControl
    {
		#region 定数

		/// <summary>
		/// ツリーのキー名（プロジェクト）
		/// </summary>
		private const string KeyNameProject = "Project";

		/// <summary>
		/// ツリーのキー名（基本）
		/// </summary>
		private const string KeyNameBasic = "Basic";

		/// <summary>
		/// ツリーのキー名（ジョブ）
		/// </summary>
		private const string KeyNameJob = "Job";

		/// <summary>
		/// ツリーのキー名（アクセス機器）
		/// </summary>
		private const string KeyNameAccessDevice = "AccessDevice";

		/// <summary>
		/// ツリーのキー名（デバイスタグ）
		/// </summary>
		private const string KeyNameDeviceTag = "DeviceTag";

		/// <summary>
		/// ツリーのキー名（アクセスサーバ）
		/// </summary>
		private const string KeyNameAccessServer = "AccessServer";

		/// <summary>
		/// ツリーのキー名（テーブル）
		/// </summary>
		private const string KeyNameAccessTable = "AccessTable";

		/// <summary>
		/// ツリーのキー名（ネットワーク）
		/// </summary>
		private const string KeyNameNetwork = "Network";

		/// <summary>
		/// ツリーのキー名（オプション）
		/// </summary>
		private const string KeyNameOption = "Option";

		/// <summary>
		/// ツリーのキー名（変数）
		/// </summary>
		private const string KeyNameVariable = "Variable";

		/// <summary>
		/// ツリーのキー名（ローカル変数）
		/// </summary>
		private const string KeyNameVariableLocal = "VariableLocal";

		/// <summary>
		/// ツリーのキー名（グローバル変数）
		/// </summary>
		private const string KeyNameVariableGlobal = "VariableGlobal";

		/// <summary>
		/// ツリーのキー名（DBBuffer）
		/// </summary>
		private const string KeyNameDBBuffer = "DBBuffer";

		/// <summary>
		/// 種別コード（なし）
		/// </summary>
		private const ushort TypeCodeNone = 0;

		/// <summary>
		/// 種別コード（プロジェクト）
		/// </summary>
		private const ushort TypeCodeProject = 1;

		/// <summary>
		/// 種別コード（ジョブ）
		/// </summary>
		private const ushort TypeCodeJob = 2;

		/// <summary>
		/// 種別コード（アクセス機器）
		/// </summary>
		private const ushort TypeCodeAccessDevice = 3;

		/// <summary>
		/// 種別コード（デバイスタグ）
		/// </summary>
		private const ushort TypeCodeDeviceTag = 4;

		/// <summary>
		/// 種別コード（デバイスタグ構成）
		/// </summary>
		private const ushort TypeCodeDeviceTagElement = 5;

		/// <summary>
		/// 種別コード（アクセスサーバ）
		/// </summary>
		private const ushort TypeCodeAccessServer = 6;

		/// <summary>
		/// 種別コード（テーブル）
		/// </summary>
		private const ushort TypeCodeAccessTable = 7;

		/// <summary>
		/// 種別コード（テーブルフィールド）
		/// </summary>
		private const ushort TypeCodeAccessField = 8;

		/// <summary>
		/// 種別コード（ローカル変数）
		/// </summary>
		private const ushort TypeCodeVariableLocal = 9;

		/// <summary>
		/// 種別コード（グローバル変数）
		/// </summary>
		private const ushort TypeCodeVariableGlobal = 10;

		/// <summary>
		/// 種別コード（DBバッファ）
		/// </summary>
		private const ushort TypeCodeDBBuffer = 11;

		/// <summary>
		/// 種別コード（ネットワーク）
		/// </summary>
		private const ushort TypeCodeNetwork = 12;

		/// <summary>
		/// 種別コード（テーブル：もう一方の種類）
		/// </summary>
		private const ushort TypeCodeRevAccessTable = 14;

		/// <summary>
		/// 操作種別（なし）
		/// </summary>
		private const int ImportMethodNone = 0;

		/// <summary>
		/// 操作種別（更新）
		/// </summary>
		private const int ImportMethodUpdate = 1;

		/// <summary>
		/// 操作種別（作成）
		/// </summary>
		private const int ImportMethodCreate = 2;

		#endregion

		#region フィールド

		/// <summary>
		/// 作業ページ終了結果
		/// </summary>
		private PageResult m_workPageResult = PageResult.None;

		/// <summary>
		/// ツリー要素（ターゲット：プロジェクト）
		/// </summary>
		private TreeNode m_nodeTargetProject = null;

		/// <summary>
		/// ツリー要素（ターゲット：基本）
		/// </summary>
		private TreeNode m_nodeTargetBasic = null;

		/// <summary>
		/// ツリー要素（ターゲット：ジョブ）
		/// </summary>
		private TreeNode m_nodeTargetJob = null;

		/// <summary>
		/// ツリー要素（ターゲット：アクセス機器）
		/// </summary>
		private TreeNode m_nodeTargetAccessDevice = null;

		/// <summary>
		/// ツリー要素（ターゲット：デバイスタグ）
		/// </summary>
		private TreeNode m_nodeTargetDeviceTag = null;

		/// <summary>
		/// ツリー要素（ターゲット：アクセスサーバ）
		/// </summary>
		private TreeNode m_nodeTargetAccessServer = null;

		/// <summary>
		/// ツリー要素（ターゲット：テーブル）
		/// </summary>
		private TreeNode m_nodeTargetAccessTable = null;

		/// <summary>
		/// ツリー要素（ターゲット：ネットワーク）
		/// </summary>
		private TreeNode m_nodeTargetNetwork = null;

		/// <summary>
		/// ツリー要素（ターゲット：オプション）
		/// </summary>
		private TreeNode m_nodeTargetOption = null;

		/// <summary>
		/// ツリー要素（ターゲット：変数）
		/// </summary>
		private TreeNode m_nodeTargetVariable = null;

		/// <summary>
		/// ツリー要素（ターゲット：ローカル変数）
		/// </summary>
		private TreeNode m_nodeTargetVariableLocal = null;

		/// <summary>
		/// ツリー要素（ターゲット：グローバル変数）
		/// </summary>
		private TreeNode m_nodeTargetVariableGlobal = null;

		/// <summary>
		/// ツリー要素（ターゲット：DBBuffer）
		/// </summary>
		private TreeNode m_nodeTargetDBBuffer = null;

		/// <summary>
		/// ツリー要素（リザルト：プロジェクト）
		/// </summary>
		private TreeNode m_nodeResultProject = null;

		/// <summary>
		/// ツリー要素（リザルト：基本）
		/// </summary>
		private TreeNode m_nodeResultBasic = null;

		/// <summary>
		/// ツリー要素（リザルト：ジョブ）
		/// </summary>
		private TreeNode m_nodeResultJob = null;

		/// <summary>
		/// ツリー要素（リザルト：アクセス機器）
		/// </summary>
		private TreeNode m_nodeResultAccessDevice = null;

		/// <summary>
		/// ツリー要素（リザルト：デバイスタグ）
		/// </summary>
		private TreeNode m_nodeResultDeviceTag = null;

		/// <summary>
		/// ツリー要素（リザルト：アクセスサーバ）
		/// </summary>
		private TreeNode m_nodeResultAccessServer = null;

		/// <summary>
		/// ツリー要素（リザルト：テーブル）
		/// </summary>
		private TreeNode m_nodeResultAccessTable = null;

		/// <summary>
		/// ツリー要素（リザルト：ネットワーク）
		/// </summary>
		private TreeNode m_nodeResultNetwork = null;

		/// <summary>
		/// ツリー要素（リザルト：オプション）
		/// </summary>
		private TreeNode m_nodeResultOption = null;

		/// <summary>
		/// ツリー要素（リザルト：変数）
		/// </summary>
		private TreeNode m_nodeResultVariable = null;

		/// <summary>
		/// ツリー要素（リザルト：ローカル変数）
		/// </summary>
		private TreeNode m_nodeResultVariableLocal = null;

		/// <summary>
		/// ツリー要素（リザルト：グローバル変数）
		/// </summary>
		private TreeNode m_nodeResultVariableGlobal = null;

		/// <summary>
		/// ツリー要素（リザルト：DBBuffer）
		/// </summary>
		private TreeNode m_nodeResultDBBuffer = null;

		/// <summary>
		/// ターゲットデータセット
		/// </summary>
		private DataSet m_dataSetTarget = null;

		/// <summary>
		/// リザルトデータセット
		/// </summary>
		private DataSet m_dataSetResult = null;

		/// <summary>
		/// リザルトデータの自動変更用マップ（ジョブ）
		/// </summary>
		private Dictionary<ushort, DataRow> m_rowMapJob = null;

		/// <summary>
		/// リザルトデータの自動変更用マップ（アクセス機器）
		/// </summary>
		private Dictionary<ushort, DataRow> m_rowMapAccessDevice = null;

		/// <summary>
		/// リザルトデータの自動変更用マップ（デバイスタグ）
		/// </summary>
		private Dictionary<ushort, DataRow> m_rowMapDeviceTag = null;

		/// <summary>
		/// リザルトデータの自動変更用マップ（デバイスタグ構成）
		/// </summary>
		private Dictionary<ushort, Dictionary<ushort, DataRow>> m_rowMapDeviceTagElement = null;

		/// <summary>
		/// リザルトデータの自動変更用マップ（アクセスサーバ）
		/// </summary>
		private Dictionary<ushort, DataRow> m_rowMapAccessServer = null;

		/// <summary>
		/// リザルトデータの自動変更用マップ（テーブル）
		/// </summary>
		private Dictionary<ushort, DataRow> m_rowMapAccessTable = null;

		/// <summary>
		/// リザルトデータの自動変更用マップ（テーブルフィールド）
		/// </summary>
		private Dictionary<ushort, Dictionary<ushort, DataRow>> m_rowMapAccessField = null;

		/// <summary>
		/// リザルトデータの自動変更用マップ（ネットワーク）
		/// </summary>
		private Dictionary<ushort, DataRow> m_rowMapNetwork = null;

		/// <summary>
		/// リザルトデータの自動変更用マップ（ローカル変数）
		/// </summary>
		private Dictionary<ushort, DataRow> m_rowMapVariableLocal = null;

		/// <summary>
		/// リザルトデータの自動変更用マップ（グローバル変数）
		/// </summary>
		private Dictionary<ushort, DataRow> m_rowMapVariableGlobal = null;

		/// <summary>
		/// リザルトデータの自動変更用マップ（DBバッファ）
		/// </summary>
		private Dictionary<ushort, DataRow> m_rowMapDBBuffer = null;

		/// <summary>
		/// 自動変更用参照マップ（ターゲットキー -> リザルトキーの対応）
		/// </summary>
		private Dictionary<ImportTreeKey, List<ImportTreeKey>> m_referenceMap = null;

		/// <summary>
		/// ターゲット（ツリー）用検索マップ（ターゲットキー -> ツリー要素の対応）
		/// </summary>
		private Dictionary<ImportTreeKey, TreeNode> m_nodeTargetMap = null;

		/// <summary>
		/// ターゲット画面の参照集計用マップ（カテゴリ -> ターゲットキー）
		/// </summary>
		private Dictionary<ushort, HashSet<ImportTreeKey>> m_targetKeyMap = null;

		/// <summary>
		/// リザルト画面の変更集計用マップ（カテゴリ -> リザルトキー）
		/// </summary>
		private Dictionary<ushort, HashSet<ImportTreeKey>> m_resultKeyMap = null;

		/// <summary>
		/// リザルト（ツリー）用検索マップ（[ID,親名,カテゴリ] -> （名前 -> ツリー要素））
		/// </summary>
		private Dictionary<Tuple<ushort, string, ushort>, Dictionary<string, TreeNode>> m_nodeResultMap = null;

		/// <summary>
		/// ターゲット画面の参照チェック済みのフォント
		/// 永続的に使われるのでDisposeは必要無いが、ここでDisposeする。
		/// </summary>
		private Font m_fontTargetReferenceChecked = null;

		/// <summary>
		/// AfterCheckイベント発生中で処理中かどうかを示す真偽値
		/// </summary>
		private bool m_checkChanging = false;

		#endregion

		#region 定数

		/// <summary>
		/// 色（更新）
		/// </summary>
		private static readonly Color BackColorUpdate = Color.LightSalmon;

		/// <summary>
		/// 色（作成）
		/// </summary>
		private static readonly Color BackColorCreate = Color.LightGreen;

		/// <summary>
		/// 文字色（通常）
		/// </summary>
		private static readonly Color ForeColorNormal = Color.Black;

		/// <summary>
		/// 文字色（参照先）
		/// </summary>
		private static readonly Color ForeColorReference = Color.Blue;

		#endregion

		#region プロパティ

		/// <summary>
		/// インポートファイルの読み込みが完了しているか
		/// </summary>
		public bool IsLoaded
		{
			// EnterPage sets this from DoGetData's result. CanLeavePageCancel asks the user to
			// confirm only while it is true, so a page that failed to load closes without a
			// prompt.
			get;
			private set;
		}

		/// <summary>
		/// インポート対象ファイルのパス
		/// </summary>
		public string TargetPath
		{
			// EnterPage shows this in the read-only text box and passes it to the worker as the
			// file to read, so it must be set before the page is entered; Initialize starts it as
			// an empty string.
			get;
			set;
		}

		#endregion

		#region コンストラクタ・デストラクタ

		/// <summary>
		/// 作成
		/// </summary>
		public ImportControl()
        {
            // The designer controls must exist before Initialize runs, because Initialize reads
            // m_buttonOK, m_buttonCancel, the two labels and m_treeTarget.Font.
            InitializeComponent();

			Initialize();
        }

		/// <summary>
		/// 初期化処理
		/// </summary>
		private void Initialize()
		{
			AcceptButton = m_buttonOK;
			CancelButton = m_buttonCancel;

			// Starting false means a Cancel before any file is loaded skips the confirmation
			// dialog.
			IsLoaded = false;
			TargetPath = String.Empty;

			// These two labels take the same background colors that DoAddImportUpdate and
			// DoAddImportCreate paint on tree nodes, so they match the node colors for updated and
			// created items.
			m_labelTargetUpdate.BackColor = BackColorUpdate;
			m_labelTargetAdd.BackColor = BackColorCreate;

			// ツリービューの中身をを作成する
			InitializeTreeTarget();
			// Both trees get their fixed group nodes here, once. Later data loads only clear and
			// refill the children of those groups, so the group node fields stay valid for the
			// life of the control.
			InitializeTreeResult();

			// Each row map goes from a result item's ID to its DataRow. DataToViewResult fills
			// them, and ViewToDataResult uses them to find the existing row to stamp for an
			// update. Device tag elements and table fields are keyed first by the parent's ID,
			// then by their own.
			m_rowMapJob = new Dictionary<ushort, DataRow>();
			m_rowMapAccessDevice = new Dictionary<ushort, DataRow>();
			m_rowMapDeviceTag = new Dictionary<ushort, DataRow>();
			m_rowMapDeviceTagElement = new Dictionary<ushort, Dictionary<ushort, DataRow>>();
			m_rowMapAccessServer = new Dictionary<ushort, DataRow>();
			m_rowMapAccessTable = new Dictionary<ushort, DataRow>();
			m_rowMapAccessField = new Dictionary<ushort, Dictionary<ushort, DataRow>>();
			m_rowMapNetwork = new Dictionary<ushort, DataRow>();
			m_rowMapVariableLocal = new Dictionary<ushort, DataRow>();
			m_rowMapVariableGlobal = new Dictionary<ushort, DataRow>();
			m_rowMapDBBuffer = new Dictionary<ushort, DataRow>();

			// Every dictionary and set keyed by ImportTreeKey is built with ImportTreeKeyCompare,
			// so two keys match according to that comparer. Without it, the default equality of
			// the key type would apply.
			m_referenceMap = new Dictionary<ImportTreeKey, List<ImportTreeKey>>(new ImportTreeKeyCompare());

			m_nodeTargetMap = new Dictionary<ImportTreeKey, TreeNode>(new ImportTreeKeyCompare());

			// Tuple has structural equality, so the key (ParentCategory, parent node's Name,
			// Category) matches any tuple with the same three values. The inner dictionary goes
			// from an item name, or an ID string for network and DB buffer, to its result node.
			m_nodeResultMap = new Dictionary<Tuple<ushort, string, ushort>, Dictionary<string, TreeNode>>();

			// An underlined copy of the tree's font marks checked reference targets in
			// SetNodeFontTarget. Dispose in the designer part disposes it and sets the field to
			// null.
			m_fontTargetReferenceChecked = new Font(m_treeTarget.Font, FontStyle.Underline);

			m_targetKeyMap = new Dictionary<ushort, HashSet<ImportTreeKey>>();
			// The nine keys match TypeCodeJob, AccessDevice, DeviceTag, AccessServer, AccessTable,
			// RevAccessTable, VariableLocal, VariableGlobal and DBBuffer. UpdateGroupColorTarget
			// indexes these directly, so each one must be added here. Categories without a set
			// here, such as device tag element (5) and table field (8), are skipped by
			// AddTargetKey.
			m_targetKeyMap.Add(2, new HashSet<ImportTreeKey>(new ImportTreeKeyCompare()));
			m_targetKeyMap.Add(3, new HashSet<ImportTreeKey>(new ImportTreeKeyCompare()));
			m_targetKeyMap.Add(4, new HashSet<ImportTreeKey>(new ImportTreeKeyCompare()));
			m_targetKeyMap.Add(6, new HashSet<ImportTreeKey>(new ImportTreeKeyCompare()));
			m_targetKeyMap.Add(7, new HashSet<ImportTreeKey>(new ImportTreeKeyCompare()));
			m_targetKeyMap.Add(14, new HashSet<ImportTreeKey>(new ImportTreeKeyCompare()));
			m_targetKeyMap.Add(9, new HashSet<ImportTreeKey>(new ImportTreeKeyCompare()));
			m_targetKeyMap.Add(10, new HashSet<ImportTreeKey>(new ImportTreeKeyCompare()));
			m_targetKeyMap.Add(11, new HashSet<ImportTreeKey>(new ImportTreeKeyCompare()));

			// The same nine category sets for the result side; UpdateGroupColorResult indexes them
			// directly, and AddResultKey skips any category not listed.
			m_resultKeyMap = new Dictionary<ushort, HashSet<ImportTreeKey>>();
			m_resultKeyMap.Add(2, new HashSet<ImportTreeKey>(new ImportTreeKeyCompare()));
			m_resultKeyMap.Add(3, new HashSet<ImportTreeKey>(new ImportTreeKeyCompare()));
			m_resultKeyMap.Add(4, new HashSet<ImportTreeKey>(new ImportTreeKeyCompare()));
			m_resultKeyMap.Add(6, new HashSet<ImportTreeKey>(new ImportTreeKeyCompare()));
			m_resultKeyMap.Add(7, new HashSet<ImportTreeKey>(new ImportTreeKeyCompare()));
			m_resultKeyMap.Add(14, new HashSet<ImportTreeKey>(new ImportTreeKeyCompare()));
			m_resultKeyMap.Add(9, new HashSet<ImportTreeKey>(new ImportTreeKeyCompare()));
			m_resultKeyMap.Add(10, new HashSet<ImportTreeKey>(new ImportTreeKeyCompare()));
			m_resultKeyMap.Add(11, new HashSet<ImportTreeKey>(new ImportTreeKeyCompare()));

			m_checkChanging = false;
		}

		/// <summary>
		/// ツリービューの中身をを作成する（ターゲット）
		/// </summary>
		private void InitializeTreeTarget()
		{
			// The target tree is Project with Basic (Job, AccessDevice, DeviceTag, AccessServer,
			// AccessTable, Network) and Option (Variable with Local and Global, then DBBuffer).
			// The Name in each group's Tag is one of the KeyName constants. The result tree uses
			// the same names, so parent names in m_nodeResultMap keys line up between the two
			// trees.
			m_nodeTargetProject = CreateNode(new ImportTreeData() );
			((ImportTreeData)m_nodeTargetProject.Tag).Name = KeyNameProject;
			m_treeTarget.Nodes.Add(m_nodeTargetProject);

			m_nodeTargetBasic = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeTargetBasic.Tag).Name = KeyNameBasic;
			m_nodeTargetProject.Nodes.Add(m_nodeTargetBasic);

			m_nodeTargetJob = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeTargetJob.Tag).Name = KeyNameJob;
			m_nodeTargetBasic.Nodes.Add(m_nodeTargetJob);

			m_nodeTargetAccessDevice = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeTargetAccessDevice.Tag).Name = KeyNameAccessDevice;
			m_nodeTargetBasic.Nodes.Add(m_nodeTargetAccessDevice);

			m_nodeTargetDeviceTag = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeTargetDeviceTag.Tag).Name = KeyNameDeviceTag;
			m_nodeTargetBasic.Nodes.Add(m_nodeTargetDeviceTag);

			m_nodeTargetAccessServer = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeTargetAccessServer.Tag).Name = KeyNameAccessServer;
			m_nodeTargetBasic.Nodes.Add(m_nodeTargetAccessServer);

			m_nodeTargetAccessTable = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeTargetAccessTable.Tag).Name = KeyNameAccessTable;
			m_nodeTargetBasic.Nodes.Add(m_nodeTargetAccessTable);

			m_nodeTargetNetwork = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeTargetNetwork.Tag).Name = KeyNameNetwork;
			m_nodeTargetBasic.Nodes.Add(m_nodeTargetNetwork);

			m_nodeTargetOption = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeTargetOption.Tag).Name = KeyNameOption;
			m_nodeTargetProject.Nodes.Add(m_nodeTargetOption);

			m_nodeTargetVariable = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeTargetVariable.Tag).Name = KeyNameVariable;
			m_nodeTargetOption.Nodes.Add(m_nodeTargetVariable);

			m_nodeTargetVariableLocal = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeTargetVariableLocal.Tag).Name = KeyNameVariableLocal;
			m_nodeTargetVariable.Nodes.Add(m_nodeTargetVariableLocal);

			m_nodeTargetVariableGlobal = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeTargetVariableGlobal.Tag).Name = KeyNameVariableGlobal;
			m_nodeTargetVariable.Nodes.Add(m_nodeTargetVariableGlobal);

			m_nodeTargetDBBuffer = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeTargetDBBuffer.Tag).Name = KeyNameDBBuffer;
			m_nodeTargetOption.Nodes.Add(m_nodeTargetDBBuffer);

			// 上位のツリーを展開状態にする
			m_nodeTargetProject.Expand();
			// Only the Project, Basic and Option levels start expanded, so the category groups
			// show but their item lists stay collapsed.
			m_nodeTargetBasic.Expand();
			m_nodeTargetOption.Expand();
		}

		/// <summary>
		/// ツリービューの中身をを作成する（リザルト）
		/// </summary>
		private void InitializeTreeResult()
		{
			// The result tree mirrors the target tree node for node with identical Tag names.
			// FindNodeResult relies on this, because it looks up a result using the target
			// parent's Name. Renaming a group in only one tree would stop all matches in that
			// group.
			m_nodeResultProject = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeResultProject.Tag).Name = KeyNameProject;
			m_treeResult.Nodes.Add(m_nodeResultProject);

			m_nodeResultBasic = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeResultBasic.Tag).Name = KeyNameBasic;
			m_nodeResultProject.Nodes.Add(m_nodeResultBasic);

			m_nodeResultJob = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeResultJob.Tag).Name = KeyNameJob;
			m_nodeResultBasic.Nodes.Add(m_nodeResultJob);

			m_nodeResultAccessDevice = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeResultAccessDevice.Tag).Name = KeyNameAccessDevice;
			m_nodeResultBasic.Nodes.Add(m_nodeResultAccessDevice);

			m_nodeResultDeviceTag = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeResultDeviceTag.Tag).Name = KeyNameDeviceTag;
			m_nodeResultBasic.Nodes.Add(m_nodeResultDeviceTag);

			m_nodeResultAccessServer = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeResultAccessServer.Tag).Name = KeyNameAccessServer;
			m_nodeResultBasic.Nodes.Add(m_nodeResultAccessServer);

			m_nodeResultAccessTable = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeResultAccessTable.Tag).Name = KeyNameAccessTable;
			m_nodeResultBasic.Nodes.Add(m_nodeResultAccessTable);

			m_nodeResultNetwork = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeResultNetwork.Tag).Name = KeyNameNetwork;
			m_nodeResultBasic.Nodes.Add(m_nodeResultNetwork);

			m_nodeResultOption = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeResultOption.Tag).Name = KeyNameOption;
			m_nodeResultProject.Nodes.Add(m_nodeResultOption);

			m_nodeResultVariable = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeResultVariable.Tag).Name = KeyNameVariable;
			m_nodeResultOption.Nodes.Add(m_nodeResultVariable);

			m_nodeResultVariableLocal = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeResultVariableLocal.Tag).Name = KeyNameVariableLocal;
			m_nodeResultVariable.Nodes.Add(m_nodeResultVariableLocal);

			m_nodeResultVariableGlobal = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeResultVariableGlobal.Tag).Name = KeyNameVariableGlobal;
			m_nodeResultVariable.Nodes.Add(m_nodeResultVariableGlobal);

			m_nodeResultDBBuffer = CreateNode(new ImportTreeData());
			((ImportTreeData)m_nodeResultDBBuffer.Tag).Name = KeyNameDBBuffer;
			m_nodeResultOption.Nodes.Add(m_nodeResultDBBuffer);

			// 上位のツリーを展開状態にする
			m_nodeResultProject.Expand();
			m_nodeResultBasic.Expand();
			m_nodeResultOption.Expand();
		}

		/// <summary>
		/// ツリー要素の作成
		/// </summary>
		/// <param name="tag">ツリー要素の情報</param>
		/// <returns>ツリー要素</returns>
		private TreeNode CreateNode(ImportTreeData tag)
		{
			// 作成
			TreeNode node = new TreeNode();
			// Text starts as the Tag's Name, so group nodes show their KeyName constant until
			// LoadResource replaces the text. Data nodes show the row's TYPE_NAME.
			node.Tag = tag;
			node.Text = tag.Name;
			return node;
		}

		#endregion

		#region PageControl

		/// <summary>
		/// 言語リソースに基づき、各コントロールの文字列リソースを読み込む
		/// </summary>
		public override void LoadResource()
		{
			// ResourceHelper handles the controls. TreeNodes are not controls, so their captions
			// are set one by one below.
			System.Resources.ResourceManager rm = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;

			//　画面
			ResourceHelper.LoadResource(rm, this);

			//　画面(動的変更コントロール)
			m_nodeTargetBasic.Text = Resources.ImportControl_NodeBasic_Text;
			// Only Text changes here; the Tag Name keeps its KeyName constant, so result-map
			// matching does not depend on the display language. The two Project nodes are not set
			// here: their text comes from the project row in the data and otherwise stays
			// "Project".
			m_nodeTargetJob.Text = Resources.ImportControl_NodeJob_Text;
			m_nodeTargetAccessDevice.Text = Resources.ImportControl_NodeAccessDevice_Text;
			m_nodeTargetDeviceTag.Text = Resources.ImportControl_NodeDeviceTag_Text;
			m_nodeTargetAccessServer.Text = Resources.ImportControl_NodeAccessServer_Text;
			m_nodeTargetAccessTable.Text = Resources.ImportControl_NodeAccessTable_Text;
			m_nodeTargetNetwork.Text = Resources.ImportControl_NodeNetwork_Text;
			m_nodeTargetOption.Text = Resources.ImportControl_NodeOption_Text;
			m_nodeTargetVariable.Text = Resources.ImportControl_NodeVariable_Text;
			m_nodeTargetVariableLocal.Text = Resources.ImportControl_NodeVariableLocal_Text;
			m_nodeTargetVariableGlobal.Text = Resources.ImportControl_NodeVariableGlobal_Text;
			m_nodeTargetDBBuffer.Text = Resources.ImportControl_NodeDBBuffer_Text;

			// 画面(動的変更コントロール)
			m_nodeResultBasic.Text = Resources.ImportControl_NodeBasic_Text;
			m_nodeResultJob.Text = Resources.ImportControl_NodeJob_Text;
			m_nodeResultAccessDevice.Text = Resources.ImportControl_NodeAccessDevice_Text;
			m_nodeResultDeviceTag.Text = Resources.ImportControl_NodeDeviceTag_Text;
			m_nodeResultAccessServer.Text = Resources.ImportControl_NodeAccessServer_Text;
			m_nodeResultAccessTable.Text = Resources.ImportControl_NodeAccessTable_Text;
			m_nodeResultNetwork.Text = Resources.ImportControl_NodeNetwork_Text;
			m_nodeResultOption.Text = Resources.ImportControl_NodeOption_Text;
			m_nodeResultVariable.Text = Resources.ImportControl_NodeVariable_Text;
			m_nodeResultVariableLocal.Text = Resources.ImportControl_NodeVariableLocal_Text;
			m_nodeResultVariableGlobal.Text = Resources.ImportControl_NodeVariableGlobal_Text;
			m_nodeResultDBBuffer.Text = Resources.ImportControl_NodeDBBuffer_Text;
		}

		/// <summary>
		/// ページ開始
		/// </summary>
		/// <param name="pageData">ページ情報</param>
		public override void EnterPage(PageData pageData)
		{
			// 対象ファイル名設定
			m_textTargetPath.Text = TargetPath;

			// 前回情報の初期化
			ImportFormIF.Init();

			// インポートファイルを読む
			IsLoaded = DoGetData();
			// On success both trees are filled from the datasets the worker stored. On failure
			// CanLeavePageCancel runs with IsLoaded false, so ImportFormIF.Cancel is called
			// without asking the user.
			if (IsLoaded)
			{
				// 画面設定
				DataToView();
			}
			else
			{
				// 画面を閉じる
				CanLeavePageCancel();
			}
		}

		/// <summary>
		/// データの取得
		/// </summary>
		/// <returns>取得完了後に画面が表示できる時、<c>true</c></returns>
		private bool DoGetData()
		{
			// The file is read inside a modal progress dialog. ShowDialog blocks until the worker
			// finishes, so by the next statement form.Result and the two dataset fields are
			// already set.
			bool ret = false;
			DataSet retSet = null;
			using (ProgressForm form = new ProgressForm())
			{
				// 読込進捗画面表示
				form.Text = Resources.BaseForm_Text;
				form.Caption = Messages.BaseForm_ImportProjectFile_Executing;
				form.Argument = new object[] { TargetPath };
				// DoWorkGetData receives Argument as e.Argument and returns its outcome through
				// e.Result, which is read back from form.Result below.
				form.DoWork += new System.ComponentModel.DoWorkEventHandler(DoWorkGetData);

				// APLOG有りで進捗画面表示する為、暗黙的に親自身のフォームを指定しない。
				IWin32Window owner = this;
				// The parent form's Owner may be used as owner only when the top-level control
				// exists but is hidden and a parent form is known. In every other case the control
				// itself is the owner.
				if (this.TopLevelControl != null && !this.TopLevelControl.Visible && this.ParentForm != null)
				{
					// トップレベルコントロールが非表示なら、親であるwindow/dialogの
					// 親を指定することで、タスクバー表示を防止する。
					owner = this.ParentForm.Owner;
				}
				form.ShowDialog(owner);

				// The result shape is fixed by DoWorkGetData: index 0 is the bool from
				// ReadImportFile, index 1 is the DataSet it returned.
				object[] ret2 = (object[])form.Result;
				ret = (bool)ret2[0];
				retSet = (DataSet)ret2[1];
			}

			// エラー処理
			if (!ret)
			{
				// 取込失敗時のメッセージ
				string error = Messages.BaseForm_ImportProjectFileFailed;
				// A failed read shows an error. A successful read whose result set still reports a
				// business-layer error shows the same set as information, and the page still opens
				// because ret stays true.
				MessageHelper.ShowError(this, retSet, 13, error);
			}
			else if (MessageHelper.ExistsBLError(retSet)) // 戻り値OKだが、何かしら取込確認を含むErrorDetailを含む場合は、Informationを出しておく
			{
				MessageHelper.ShowInformation(this, retSet, 13, string.Empty);
			}

			return ret;
		}

		/// <summary>
		/// 進捗画面のデータの取得（非UIスレッド：進捗画面）
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント情報</param>
		private void DoWorkGetData(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// This handler runs off the UI thread, so it touches no controls. It writes only
			// m_dataSetTarget and m_dataSetResult, and DataToView reads those on the UI thread
			// after the dialog closes.
			object[] args = (object[])e.Argument;
			string path = (string)args[0];

			// ファイルを読む
			DataSet retSet;
			bool ret = ProjectMenuIF.ReadImportFile(path, out retSet);

			// インポートファイルの取込結果データセットを受け取る
			if (ret)
			{
				// The two trees are fetched only when the file was read. After a failed read both
				// fields keep their earlier values, but EnterPage then skips DataToView.
				ImportFormIF.GetImportDataTree(out m_dataSetTarget);
				ImportFormIF.GetProjectDataTree(out m_dataSetResult);
			}

			// The order [ret, retSet] must match the casts in DoGetData.
			e.Result = new object[] { ret, retSet };
		}

		/// <summary>
		/// データを画面へ表示する
		/// </summary>
		private void DataToView()
		{
			// 砂時計カーソルで描画
			Cursor beforeCursor = Cursor.Current;
			// The wait cursor is saved and restored around a rebuild that can create many nodes.
			Cursor.Current = Cursors.WaitCursor;

			// The table names tie this control to the layout of the business-layer datasets: items
			// and references come from the target set, and the project items come from the result
			// set.
			DataToViewTarget(m_dataSetTarget.Tables["IMPORT_PRE_LIST"]);
			DataToViewReference(m_dataSetTarget.Tables["IMPORT_REFERENCE_LIST"]);
			DataToViewResult(m_dataSetResult.Tables["IMPORT_POST_LIST"]);

			Cursor.Current = beforeCursor;
		}

		/// <summary>
		/// データを画面へ表示する(ターゲット)
		/// </summary>
		/// <param name="tableTarget">インポートファイルの内容情報テーブル</param>
		private void DataToViewTarget(DataTable tableTarget)
		{
			// Each helper clears and refills only its own group, so the order here only sets which
			// groups fill first. Device tag elements and table fields are filled inside their
			// parents' helpers.
			DataToViewTargetProject(tableTarget);
			DataToViewTargetJob(tableTarget);
			DataToViewTargetAccessDevice(tableTarget);
			DataToViewTargetDeviceTag(tableTarget);
			DataToViewTargetAccessServer(tableTarget);
			DataToViewTargetAccessTable(tableTarget);
			DataToViewTargetNetwork(tableTarget);
			DataToViewTargetVariableLocal(tableTarget);
			DataToViewTargetVariableGlobal(tableTarget);
			DataToViewTargetDBBuffer(tableTarget);
		}

		/// <summary>
		/// データを画面へ表示する(ターゲット：プロジェクト)
		/// </summary>
		/// <param name="tableTarget">インポートファイルの内容情報テーブル</param>
		private void DataToViewTargetProject(DataTable tableTarget)
		{
			// プロジェクトを表示
			DataRow[] rows = tableTarget.Select(string.Format("{0}='{1}'", "TYPE_CODE", TypeCodeProject));
			// Each matching row overwrites the caption, so with several project rows the last one
			// wins. With none, the node keeps its "Project" key text. Only Text changes; the Tag
			// stays the group data.
			foreach (DataRow row in rows )
			{
				// プロジェクト
				m_nodeTargetProject.Text = (string)row["TYPE_NAME"];
			}
		}

		/// <summary>
		/// データを画面へ表示する(ターゲット：ジョブ)
		/// </summary>
		/// <param name="tableTarget">インポートファイルの内容情報テーブル</param>
		private void DataToViewTargetJob(DataTable tableTarget)
		{
			// Clearing first keeps a repeated load from stacking duplicate children under the
			// group.
			m_nodeTargetJob.Nodes.Clear();

			// With TypeCodeJob = 2 the filter reads TYPE_CODE='2', and the rows come back sorted
			// by TYPE_ORDER, which sets the display order.
			DataRow[] rows = tableTarget.Select(
				string.Format("{0}='{1}'", "TYPE_CODE", TypeCodeJob), "TYPE_ORDER");
			// Each node is stored in m_nodeTargetMap under its full key, so a reference key can
			// find its node later. The indexer overwrites, so two rows with the same key leave
			// only the later node mapped.
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataTarget = CreateTreeDataTarget(row);

				// ツリー要素作成
				TreeNode nodeTarget = CreateNode(dataTarget);

				// ツリーに追加
				m_nodeTargetJob.Nodes.Add(nodeTarget);

				// マップ対応する
				m_nodeTargetMap[new ImportTreeKey(dataTarget.Category,
					dataTarget.ID, dataTarget.ParentCategory, dataTarget.ParentID)] = nodeTarget;
			}
		}

		/// <summary>
		/// データを画面へ表示する(ターゲット：アクセス機器)
		/// </summary>
		/// <param name="tableTarget">インポートファイルの内容情報テーブル</param>
		private void DataToViewTargetAccessDevice(DataTable tableTarget)
		{
			m_nodeTargetAccessDevice.Nodes.Clear();

			DataRow[] rows = tableTarget.Select(
				string.Format("{0}='{1}'", "TYPE_CODE", TypeCodeAccessDevice), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataTarget = CreateTreeDataTarget(row);

				// ツリー要素作成
				TreeNode nodeTarget = CreateNode(dataTarget);

				// ツリーに追加
				m_nodeTargetAccessDevice.Nodes.Add(nodeTarget);

				// マップ対応する
				m_nodeTargetMap[new ImportTreeKey(dataTarget.Category,
					dataTarget.ID, dataTarget.ParentCategory, dataTarget.ParentID)] = nodeTarget;
			}
		}

		/// <summary>
		/// データを画面へ表示する(ターゲット：デバイスタグ)
		/// </summary>
		/// <param name="tableTarget">インポートファイルの内容情報テーブル</param>
		private void DataToViewTargetDeviceTag(DataTable tableTarget)
		{
			m_nodeTargetDeviceTag.Nodes.Clear();

			DataRow[] rows = tableTarget.Select(
				string.Format("{0}='{1}'", "TYPE_CODE", TypeCodeDeviceTag), "TYPE_ORDER");
			// Elements are attached right after each tag node is created, so each tag's own
			// subtree is complete before the next tag.
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataTarget = CreateTreeDataTarget(row);

				// ツリー要素作成
				TreeNode nodeTarget = CreateNode(dataTarget);

				// ツリーに追加
				m_nodeTargetDeviceTag.Nodes.Add(nodeTarget);

				// マップ対応する
				m_nodeTargetMap[new ImportTreeKey(dataTarget.Category,
					dataTarget.ID, dataTarget.ParentCategory, dataTarget.ParentID)] = nodeTarget;

				// デバイスタグ構成
				DataToViewTargetDeviceTagElement(tableTarget, nodeTarget);
			}
		}

		/// <summary>
		/// データを画面へ表示する(ターゲット：デバイスタグ構成)
		/// </summary>
		/// <param name="tableTarget">インポートファイルの内容情報テーブル</param>
		/// <param name="nodeParent">親ツリー要素情報</param>
		private void DataToViewTargetDeviceTagElement(DataTable tableTarget, TreeNode nodeParent)
		{
			// Elements are selected by code and by the parent tag's ID, for example TYPE_CODE='5'
			// AND TYPE_PARENT_ID='3'. The parent's category is not part of the filter.
			ImportTreeData dataParent = (ImportTreeData)nodeParent.Tag;

			DataRow[] rows = tableTarget.Select(
				string.Format("{0}='{1}' AND {2}='{3}'",
					"TYPE_CODE", TypeCodeDeviceTagElement,
					"TYPE_PARENT_ID", dataParent.ID), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataTarget = CreateTreeDataTarget(row);

				// ツリー要素作成
				TreeNode nodeTarget = CreateNode(dataTarget);

				// ツリーに追加
				nodeParent.Nodes.Add(nodeTarget);

				// マップ対応する
				m_nodeTargetMap[new ImportTreeKey(dataTarget.Category,
					dataTarget.ID, dataTarget.ParentCategory, dataTarget.ParentID)] = nodeTarget;
			}
		}

		/// <summary>
		/// データを画面へ表示する(ターゲット：アクセスサーバ)
		/// </summary>
		/// <param name="tableTarget">インポートファイルの内容情報テーブル</param>
		private void DataToViewTargetAccessServer(DataTable tableTarget)
		{
			m_nodeTargetAccessServer.Nodes.Clear();

			DataRow[] rows = tableTarget.Select(
				string.Format("{0}='{1}'", "TYPE_CODE", TypeCodeAccessServer), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataTarget = CreateTreeDataTarget(row);

				// ツリー要素作成
				TreeNode nodeTarget = CreateNode(dataTarget);

				// ツリーに追加
				m_nodeTargetAccessServer.Nodes.Add(nodeTarget);

				// マップ対応する
				m_nodeTargetMap[new ImportTreeKey(dataTarget.Category,
					dataTarget.ID, dataTarget.ParentCategory, dataTarget.ParentID)] = nodeTarget;
			}
		}

		/// <summary>
		/// データを画面へ表示する(ターゲット：テーブル)
		/// </summary>
		/// <param name="tableTarget">インポートファイルの内容情報テーブル</param>
		private void DataToViewTargetAccessTable(DataTable tableTarget)
		{
			m_nodeTargetAccessTable.Nodes.Clear();

			// Both table categories (7 and 14) share one group and one sort by TYPE_ORDER, so they
			// appear mixed in order value.
			DataRow[] rows = tableTarget.Select(
				string.Format("{0}='{1}' OR {0}='{2}'", "TYPE_CODE", TypeCodeAccessTable, TypeCodeRevAccessTable), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataTarget = CreateTreeDataTarget(row);

				// ツリー要素作成
				TreeNode nodeTarget = CreateNode(dataTarget);

				// ツリーに追加
				m_nodeTargetAccessTable.Nodes.Add(nodeTarget);

				// マップ対応する
				m_nodeTargetMap[new ImportTreeKey(dataTarget.Category,
					dataTarget.ID, dataTarget.ParentCategory, dataTarget.ParentID)] = nodeTarget;

				// テーブルフィールド
				DataToViewTargetAccessTableField(tableTarget, nodeTarget);
			}
		}

		/// <summary>
		/// データを画面へ表示する(ターゲット：テーブルフィールド)
		/// </summary>
		/// <param name="tableTarget">インポートファイルの内容情報テーブル</param>
		/// <param name="nodeParent">親ツリー要素情報</param>
		private void DataToViewTargetAccessTableField(DataTable tableTarget, TreeNode nodeParent)
		{
			ImportTreeData dataParent = (ImportTreeData)nodeParent.Tag;

			DataRow[] rows = tableTarget.Select(
				string.Format("{0}='{1}' AND {2}='{3}'",
					"TYPE_CODE", TypeCodeAccessField,
					"TYPE_PARENT_ID", dataParent.ID), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataTarget = CreateTreeDataTarget(row);

				// ツリー要素作成
				TreeNode nodeTarget = CreateNode(dataTarget);

				// ツリーに追加
				nodeParent.Nodes.Add(nodeTarget);

				// マップ対応する
				m_nodeTargetMap[new ImportTreeKey(dataTarget.Category,
					dataTarget.ID, dataTarget.ParentCategory, dataTarget.ParentID)] = nodeTarget;
			}
		}

		/// <summary>
		/// データを画面へ表示する(ターゲット：ネットワーク)
		/// </summary>
		/// <param name="tableTarget">インポートファイルの内容情報テーブル</param>
		private void DataToViewTargetNetwork(DataTable tableTarget)
		{
			// Network has no child nodes: the group node itself takes the row's data as its Tag,
			// so checking or importing network acts on the group node. With several rows the last
			// Tag wins, and the caption is left as set by LoadResource.
			DataRow[] rows = tableTarget.Select(
				string.Format("{0}='{1}'", "TYPE_CODE", TypeCodeNetwork), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataTarget = CreateTreeDataTarget(row);

				// ツリー要素設定
				m_nodeTargetNetwork.Tag = dataTarget;

				// マップ対応する
				m_nodeTargetMap[new ImportTreeKey(dataTarget.Category,
					dataTarget.ID, dataTarget.ParentCategory, dataTarget.ParentID)] = m_nodeTargetNetwork;
			}
		}

		/// <summary>
		/// データを画面へ表示する(ターゲット：ローカル変数)
		/// </summary>
		/// <param name="tableTarget">インポートファイルの内容情報テーブル</param>
		private void DataToViewTargetVariableLocal(DataTable tableTarget)
		{
			m_nodeTargetVariableLocal.Nodes.Clear();

			DataRow[] rows = tableTarget.Select(
				string.Format("{0}='{1}'", "TYPE_CODE", TypeCodeVariableLocal), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataTarget = CreateTreeDataTarget(row);

				// ツリー要素作成
				TreeNode nodeTarget = CreateNode(dataTarget);

				// ツリーに追加
				m_nodeTargetVariableLocal.Nodes.Add(nodeTarget);

				// マップ対応する
				m_nodeTargetMap[new ImportTreeKey(dataTarget.Category,
					dataTarget.ID, dataTarget.ParentCategory, dataTarget.ParentID)] = nodeTarget;
			}
		}

		/// <summary>
		/// データを画面へ表示する(ターゲット：グローバル変数)
		/// </summary>
		/// <param name="tableTarget">インポートファイルの内容情報テーブル</param>
		private void DataToViewTargetVariableGlobal(DataTable tableTarget)
		{
			m_nodeTargetVariableGlobal.Nodes.Clear();

			DataRow[] rows = tableTarget.Select(
				string.Format("{0}='{1}'", "TYPE_CODE", TypeCodeVariableGlobal), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataTarget = CreateTreeDataTarget(row);

				// ツリー要素作成
				TreeNode nodeTarget = CreateNode(dataTarget);

				// ツリーに追加
				m_nodeTargetVariableGlobal.Nodes.Add(nodeTarget);

				// マップ対応する
				m_nodeTargetMap[new ImportTreeKey(dataTarget.Category,
					dataTarget.ID, dataTarget.ParentCategory, dataTarget.ParentID)] = nodeTarget;
			}
		}

		/// <summary>
		/// データを画面へ表示する(ターゲット：DBバッファ)
		/// </summary>
		/// <param name="tableTarget">インポートファイルの内容情報テーブル</param>
		private void DataToViewTargetDBBuffer(DataTable tableTarget)
		{
			m_nodeTargetDBBuffer.Nodes.Clear();

			DataRow[] rows = tableTarget.Select(
				string.Format("{0}='{1}'", "TYPE_CODE", TypeCodeDBBuffer), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataTarget = CreateTreeDataTarget(row);

				// ツリー要素作成
				TreeNode nodeTarget = CreateNode(dataTarget);

				// ツリーに追加
				m_nodeTargetDBBuffer.Nodes.Add(nodeTarget);

				// マップ対応する
				m_nodeTargetMap[new ImportTreeKey(dataTarget.Category,
					dataTarget.ID, dataTarget.ParentCategory, dataTarget.ParentID)] = nodeTarget;
			}
		}

		/// <summary>
		/// ツリー要素の情報の作成（ターゲット）
		/// </summary>
		/// <param name="rowTarget">インポートファイルの内容情報行</param>
		/// <returns>ツリー画面情報</returns>
		private ImportTreeData CreateTreeDataTarget(DataRow rowTarget)
		{
			// Field<ushort> needs these columns to hold ushort values. A DBNull in any of them
			// throws, while a null TYPE_NAME comes back as a null string. Method, ResultID and
			// ImportNode are not set here.
			return new ImportTreeData()
			{
				// カテゴリ（手動変更しない）
				Category = rowTarget.Field<ushort>("TYPE_CODE"),
				// ID（手動変更しない）
				ID = rowTarget.Field<ushort>("TYPE_ID"),
				// 順序（手動変更しない）
				Order = rowTarget.Field<ushort>("TYPE_ORDER"),
				// 名前（手動変更しない）
				Name = rowTarget.Field<string>("TYPE_NAME"),
				// 親カテゴリ（手動変更しない）
				ParentCategory = rowTarget.Field<ushort>("TYPE_PARENT_CODE"),
				// 親ID（手動変更しない）
				ParentID = rowTarget.Field<ushort>("TYPE_PARENT_ID")
			};
		}

		/// <summary>
		/// データを画面へ表示する(ターゲット：参照関係)
		/// </summary>
		/// <param name="tableReference">インポートファイルの内容情報テーブル</param>
		private void DataToViewReference(DataTable tableReference)
		{
			// Each reference row adds one edge from a target key to a referenced key, and several
			// rows for one target build up one list. GetReferenceSet later follows these edges
			// transitively.
			m_referenceMap.Clear();

			foreach (DataRow rowReference in tableReference.Rows)
			{
				// キー情報
				ImportTreeKey keyTarget = new ImportTreeKey(
					rowReference.Field<ushort>("TYPE_CODE"),
					rowReference.Field<ushort>("TYPE_ID"),
					rowReference.Field<ushort>("TYPE_PARENT_CODE"),
					rowReference.Field<ushort>("TYPE_PARENT_ID"));

				// The referenced key uses the REFERENCE_ columns in the same order as the target
				// key, so both can be compared through ImportTreeKeyCompare.
				ImportTreeKey keyReference = new ImportTreeKey(
					rowReference.Field<ushort>("REFERENCE_TYPE_CODE"),
					rowReference.Field<ushort>("REFERENCE_ID"),
					rowReference.Field<ushort>("REFERENCE_TYPE_PARENT_CODE"),
					rowReference.Field<ushort>("REFERENCE_TYPE_PARENT_ID"));

				// 参照関係を保存する
				if (!m_referenceMap.ContainsKey(keyTarget))
				{
					m_referenceMap[keyTarget] = new List<ImportTreeKey>();
				}
				// Duplicate edges are kept in the list, but GetReferenceSet ignores keys it has
				// already collected, so they have no further effect.
				m_referenceMap[keyTarget].Add(keyReference);
			}
		}

		/// <summary>
		/// データを画面へ表示する(リザルト)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void DataToViewResult(DataTable tableResult)
		{
			// The name map is rebuilt from scratch for the new result rows. AddNodeResultMap below
			// adds one entry per item, keyed by its parent group's name.
			m_nodeResultMap.Clear();

			DataToViewResultProject(tableResult);
			DataToViewResultJob(tableResult);
			DataToViewResultAccessDevice(tableResult);
			DataToViewResultDeviceTag(tableResult);
			DataToViewResultAccessServer(tableResult);
			DataToViewResultAccessTable(tableResult);
			DataToViewResultNetwork(tableResult);
			DataToViewResultVariableLocal(tableResult);
			DataToViewResultVariableGlobal(tableResult);
			DataToViewResultDBBuffer(tableResult);
		}

		/// <summary>
		/// データを画面へ表示する(リザルト：プロジェクト)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void DataToViewResultProject(DataTable tableResult)
		{
			// プロジェクトを表示
			DataRow[] rows = tableResult.Select(
				string.Format("{0}='{1}'", "TYPE_CODE", TypeCodeProject));
			// The same rule as on the target side: the last project row sets the caption, and only
			// Text changes.
			foreach (DataRow row in rows)
			{
				// プロジェクト
				m_nodeResultProject.Text = (string)row["TYPE_NAME"];
			}
		}

		/// <summary>
		/// データを画面へ表示する(リザルト：ジョブ)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void DataToViewResultJob(DataTable tableResult)
		{
			// The result helpers follow the target pattern but also keep each DataRow in a row map
			// under its ID, so ViewToData can stamp that same row later.
			m_nodeResultJob.Nodes.Clear();

			DataRow[] rows = tableResult.Select(
				string.Format("{0}='{1}'", "TYPE_CODE", TypeCodeJob), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataResult = CreateTreeDataResult(row);

				// ツリー要素作成
				TreeNode nodeResult = CreateNode(dataResult);

				// ツリーに追加
				m_nodeResultJob.Nodes.Add(nodeResult);

				// マップ追加
				AddNodeResultMap(dataResult, nodeResult);
				// Keyed by TYPE_ID alone, so two job rows with the same ID leave only the later
				// row mapped.
				m_rowMapJob[dataResult.ID] = row;
			}
		}

		/// <summary>
		/// データを画面へ表示する(リザルト：アクセス機器)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void DataToViewResultAccessDevice(DataTable tableResult)
		{
			m_nodeResultAccessDevice.Nodes.Clear();

			DataRow[] rows = tableResult.Select(
				string.Format("{0}='{1}'", "TYPE_CODE", TypeCodeAccessDevice), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataResult = CreateTreeDataResult(row);

				// ツリー要素作成
				TreeNode nodeResult = CreateNode(dataResult);

				// ツリーに追加
				m_nodeResultAccessDevice.Nodes.Add(nodeResult);

				// マップ追加
				AddNodeResultMap(dataResult, nodeResult);
				m_rowMapAccessDevice[dataResult.ID] = row;
			}
		}

		/// <summary>
		/// データを画面へ表示する(リザルト：デバイスタグ)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void DataToViewResultDeviceTag(DataTable tableResult)
		{
			m_nodeResultDeviceTag.Nodes.Clear();

			DataRow[] rows = tableResult.Select(
				string.Format("{0}='{1}'", "TYPE_CODE", TypeCodeDeviceTag), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataResult = CreateTreeDataResult(row);

				// ツリー要素作成
				TreeNode nodeResult = CreateNode(dataResult);

				// ツリーに追加
				m_nodeResultDeviceTag.Nodes.Add(nodeResult);

				// マップ追加
				AddNodeResultMap(dataResult, nodeResult);
				m_rowMapDeviceTag[dataResult.ID] = row;

				// デバイスタグ構成
				DataToViewResultDeviceTagElement(tableResult, nodeResult);
			}
		}

		/// <summary>
		/// データを画面へ表示する(リザルト：デバイスタグ構成)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		/// <param name="nodeParent">親ツリー要素情報</param>
		private void DataToViewResultDeviceTagElement(DataTable tableResult, TreeNode nodeParent)
		{
			ImportTreeData dataParent = (ImportTreeData)nodeParent.Tag;

			// An empty inner map is made for every loaded tag, even one without elements.
			// ViewToDataResultDeviceTagElement then finds a map under that tag's ID.
			m_rowMapDeviceTagElement[dataParent.ID] = new Dictionary<ushort, DataRow>();

			DataRow[] rows = tableResult.Select(
				string.Format("{0}='{1}' AND {2}='{3}'",
					"TYPE_CODE", TypeCodeDeviceTagElement,
					"TYPE_PARENT_ID", dataParent.ID), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataResult = CreateTreeDataResult(row);

				// ツリー要素作成
				TreeNode nodeResult = CreateNode(dataResult);

				// ツリーに追加
				nodeParent.Nodes.Add(nodeResult);

				// マップ追加
				AddNodeResultMap(dataResult, nodeResult);
				// Two levels of keys (parent tag ID, element ID) mean the same element ID under
				// two different tags does not collide.
				m_rowMapDeviceTagElement[dataParent.ID][dataResult.ID] = row;
			}
		}

		/// <summary>
		/// データを画面へ表示する(リザルト：アクセスサーバ)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void DataToViewResultAccessServer(DataTable tableResult)
		{
			m_nodeResultAccessServer.Nodes.Clear();

			DataRow[] rows = tableResult.Select(
				string.Format("{0}='{1}'", "TYPE_CODE", TypeCodeAccessServer), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataResult = CreateTreeDataResult(row);

				// ツリー要素作成
				TreeNode nodeResult = CreateNode(dataResult);

				// ツリーに追加
				m_nodeResultAccessServer.Nodes.Add(nodeResult);

				// マップ追加
				AddNodeResultMap(dataResult, nodeResult);
				m_rowMapAccessServer[dataResult.ID] = row;
			}
		}

		/// <summary>
		/// データを画面へ表示する(リザルト：テーブル)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void DataToViewResultAccessTable(DataTable tableResult)
		{
			m_nodeResultAccessTable.Nodes.Clear();

			DataRow[] rows = tableResult.Select(
				string.Format("{0}='{1}' OR {0}='{2}'", "TYPE_CODE", TypeCodeAccessTable, TypeCodeRevAccessTable), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataResult = CreateTreeDataResult(row);

				// ツリー要素作成
				TreeNode nodeResult = CreateNode(dataResult);

				// ツリーに追加
				m_nodeResultAccessTable.Nodes.Add(nodeResult);

				// マップ追加
				AddNodeResultMap(dataResult, nodeResult);
				m_rowMapAccessTable[dataResult.ID] = row;

				// テーブルフィールド
				DataToViewResultAccessField(tableResult, nodeResult);
			}
		}

		/// <summary>
		/// データを画面へ表示する(リザルト：テーブルフィールド)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		/// <param name="nodeParent">親ツリー要素情報</param>
		private void DataToViewResultAccessField(DataTable tableResult, TreeNode nodeParent)
		{
			ImportTreeData dataParent = (ImportTreeData)nodeParent.Tag;

			// Same two-level layout as the device tag elements: one inner map per loaded table,
			// keyed by field ID.
			m_rowMapAccessField[dataParent.ID] = new Dictionary<ushort, DataRow>();

			DataRow[] rows = tableResult.Select(
				string.Format("{0}='{1}' AND {2}='{3}'",
					"TYPE_CODE", TypeCodeAccessField,
					"TYPE_PARENT_ID", dataParent.ID), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataResult = CreateTreeDataResult(row);

				// ツリー要素作成
				TreeNode nodeResult = CreateNode(dataResult);

				// ツリーに追加
				nodeParent.Nodes.Add(nodeResult);

				// マップ追加
				AddNodeResultMap(dataResult, nodeResult);
				m_rowMapAccessField[dataParent.ID][dataResult.ID] = row;
			}
		}

		/// <summary>
		/// データを画面へ表示する(リザルト：ネットワーク)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void DataToViewResultNetwork(DataTable tableResult)
		{
			// As on the target side, the network row's data becomes the group node's Tag, and it
			// is registered in both maps so FindNodeResult and ViewToDataResultNetwork can reach
			// it.
			DataRow[] rows = tableResult.Select(
				string.Format("{0}='{1}'", "TYPE_CODE", TypeCodeNetwork), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataResult = CreateTreeDataResult(row);

				// ツリー要素設定
				m_nodeResultNetwork.Tag = dataResult;

				// マップ追加
				AddNodeResultMap(dataResult, m_nodeResultNetwork);
				m_rowMapNetwork[dataResult.ID] = row;
			}
		}

		/// <summary>
		/// データを画面へ表示する(リザルト：ローカル変数)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void DataToViewResultVariableLocal(DataTable tableResult)
		{
			m_nodeResultVariableLocal.Nodes.Clear();

			DataRow[] rows = tableResult.Select(
				string.Format("{0}='{1}'", "TYPE_CODE", TypeCodeVariableLocal), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataResult = CreateTreeDataResult(row);

				// ツリー要素作成
				TreeNode nodeResult = CreateNode(dataResult);

				// ツリーに追加
				m_nodeResultVariableLocal.Nodes.Add(nodeResult);

				// マップ追加
				AddNodeResultMap(dataResult, nodeResult);
				m_rowMapVariableLocal[dataResult.ID] = row;
			}
		}

		/// <summary>
		/// データを画面へ表示する(リザルト：グローバル変数)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void DataToViewResultVariableGlobal(DataTable tableResult)
		{
			m_nodeResultVariableGlobal.Nodes.Clear();

			DataRow[] rows = tableResult.Select(
				string.Format("{0}='{1}'", "TYPE_CODE", TypeCodeVariableGlobal), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataResult = CreateTreeDataResult(row);

				// ツリー要素作成
				TreeNode nodeResult = CreateNode(dataResult);

				// ツリーに追加
				m_nodeResultVariableGlobal.Nodes.Add(nodeResult);

				// マップ追加
				AddNodeResultMap(dataResult, nodeResult);
				m_rowMapVariableGlobal[dataResult.ID] = row;
			}
		}

		/// <summary>
		/// データを画面へ表示する(リザルト：DBバッファ)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void DataToViewResultDBBuffer(DataTable tableResult)
		{
			m_nodeResultDBBuffer.Nodes.Clear();

			DataRow[] rows = tableResult.Select(
				string.Format("{0}='{1}'", "TYPE_CODE", TypeCodeDBBuffer), "TYPE_ORDER");
			foreach (DataRow row in rows)
			{
				// 情報作成
				ImportTreeData dataResult = CreateTreeDataResult(row);

				// ツリー要素作成
				TreeNode nodeResult = CreateNode(dataResult);

				// ツリーに追加
				m_nodeResultDBBuffer.Nodes.Add(nodeResult);

				// マップ追加
				AddNodeResultMap(dataResult, nodeResult);
				m_rowMapDBBuffer[dataResult.ID] = row;
			}
		}

		/// <summary>
		/// ツリー要素の情報の作成（リザルト）
		/// </summary>
		/// <param name="rowResult">プロジェクト構成情報行</param>
		/// <returns>ツリー画面情報</returns>
		private ImportTreeData CreateTreeDataResult(DataRow rowResult)
		{
			// Built the same way as CreateTreeDataTarget, so a target and a result for the same
			// item carry comparable Category, Name and parent fields. Pending-import fields start
			// unset until Add fills them.
			return new ImportTreeData()
			{
				// カテゴリ（手動変更しない）
				Category = rowResult.Field<ushort>("TYPE_CODE"),
				// ID（手動変更しない）
				ID = rowResult.Field<ushort>("TYPE_ID"),
				// 順序（手動変更しない）
				Order = rowResult.Field<ushort>("TYPE_ORDER"),
				// 名前（手動変更しない）
				Name = rowResult.Field<string>("TYPE_NAME"),
				// 親カテゴリ（手動変更しない）
				ParentCategory = rowResult.Field<ushort>("TYPE_PARENT_CODE"),
				// 親ID（手動変更しない）
				ParentID = rowResult.Field<ushort>("TYPE_PARENT_ID")
			};
		}

		/// <summary>
		/// 画面の内容をデータへ反映する
		/// </summary>
		private void ViewToData()
		{
			// Only the result side is written back. The target dataset is never changed by this
			// page.
			ViewToDataResult(m_dataSetResult.Tables["IMPORT_POST_LIST"]);
		}

		/// <summary>
		/// 画面の内容をデータへ反映する(リザルト)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void ViewToDataResult(DataTable tableResult)
		{
			// Same group order as loading. Device tag elements and table fields are written from
			// inside their parents' walks.
			ViewToDataResultJob(tableResult);
			ViewToDataResultAccessDevice(tableResult);
			ViewToDataResultDeviceTag(tableResult);
			ViewToDataResultAccessServer(tableResult);
			ViewToDataResultAccessTable(tableResult);
			ViewToDataResultNetwork(tableResult);
			ViewToDataResultVariableLocal(tableResult);
			ViewToDataResultVariableGlobal(tableResult);
			ViewToDataResultDBBuffer(tableResult);
		}

		/// <summary>
		/// 更新内容を既存の行へ設定する
		/// </summary>
		/// <param name="row">プロジェクト構成情報行</param>
		/// <param name="dataResult">ツリー要素の情報（リザルト）</param>
		private void ViewToDataResultUpdate(DataRow row, ImportTreeData dataResult)
		{
			// Only the three UPDATE_ columns change, so an updated row keeps its own TYPE_ values
			// and gains the method plus the ID, parent ID and parent category it should take from
			// the import.
			row["UPDATE_TYPE"] = dataResult.Method;
			row["UPDATE_TYPE_ID"] = dataResult.ResultID;
			row["UPDATE_TYPE_PARENT_ID"] = dataResult.ResultParentID;
		}

		/// <summary>
		/// 作成内容を新しい行へ設定する
		/// </summary>
		/// <param name="row">プロジェクト構成情報行</param>
		/// <param name="dataResult">ツリー要素の情報（リザルト）</param>
		private void ViewToDataResultCreate(DataRow row, ImportTreeData dataResult)
		{
			// A created row gets TYPE_ID 0 like its tree data, and its TYPE_PARENT_ID is the
			// result parent's ID, which is also 0 when the parent was created in this session.
			// UPDATE_TYPE_ID and UPDATE_TYPE_PARENT_ID carry the target's IDs.
			row["TYPE_ID"] = (ushort)0;
			row["TYPE_NAME"] = dataResult.Name;
			row["TYPE_CODE"] = dataResult.Category;
			row["TYPE_ORDER"] = dataResult.Order;
			row["TYPE_PARENT_ID"] = dataResult.ParentID;
			row["TYPE_PARENT_CODE"] = dataResult.ParentCategory;
			row["UPDATE_TYPE"] = dataResult.Method;
			row["UPDATE_TYPE_ID"] = dataResult.ResultID;
			row["UPDATE_TYPE_PARENT_ID"] = dataResult.ResultParentID;
		}

		/// <summary>
		/// 画面の内容をデータへ反映する(リザルト：ジョブ)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void ViewToDataResultJob(DataTable tableResult)
		{
			foreach (TreeNode nodeResult in m_nodeResultJob.Nodes)
			{
				ImportTreeData dataResult = (ImportTreeData)nodeResult.Tag;
				// Nodes with ImportMethodNone are skipped, so untouched project items leave their
				// rows as loaded.
				if (ImportMethodUpdate == dataResult.Method)
				{
					// 更新は既存の行へ反映する
					DataRow row = m_rowMapJob[dataResult.ID];
					// The row is found by the result ID kept from loading. Created nodes have ID 0
					// and take the other branch, so this lookup only sees loaded items.
					ViewToDataResultUpdate(row, dataResult);
				}
				else if (ImportMethodCreate == dataResult.Method)
				{
					// 作成は行を追加する
					DataRow row = tableResult.NewRow();
					ViewToDataResultCreate(row, dataResult);
					tableResult.Rows.Add(row);
				}
			}
		}

		/// <summary>
		/// 画面の内容をデータへ反映する(リザルト：アクセス機器)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void ViewToDataResultAccessDevice(DataTable tableResult)
		{
			foreach (TreeNode nodeResult in m_nodeResultAccessDevice.Nodes)
			{
				ImportTreeData dataResult = (ImportTreeData)nodeResult.Tag;
				if (ImportMethodUpdate == dataResult.Method)
				{
					// 更新は既存の行へ反映する
					DataRow row = m_rowMapAccessDevice[dataResult.ID];
					ViewToDataResultUpdate(row, dataResult);
				}
				else if (ImportMethodCreate == dataResult.Method)
				{
					// 作成は行を追加する
					DataRow row = tableResult.NewRow();
					ViewToDataResultCreate(row, dataResult);
					tableResult.Rows.Add(row);
				}
			}
		}

		/// <summary>
		/// 画面の内容をデータへ反映する(リザルト：デバイスタグ)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void ViewToDataResultDeviceTag(DataTable tableResult)
		{
			// Elements are visited for every tag, whatever the tag's own method, because an
			// element can be imported under a tag that is not itself changed.
			foreach (TreeNode nodeResult in m_nodeResultDeviceTag.Nodes)
			{
				ImportTreeData dataResult = (ImportTreeData)nodeResult.Tag;
				if (ImportMethodUpdate == dataResult.Method)
				{
					// 更新は既存の行へ反映する
					DataRow row = m_rowMapDeviceTag[dataResult.ID];
					ViewToDataResultUpdate(row, dataResult);
				}
				else if (ImportMethodCreate == dataResult.Method)
				{
					// 作成は行を追加する
					DataRow row = tableResult.NewRow();
					ViewToDataResultCreate(row, dataResult);
					tableResult.Rows.Add(row);
				}

				// デバイスタグ構成
				ViewToDataResultDeviceTagElement(tableResult, nodeResult);
			}
		}

		/// <summary>
		/// 画面の内容をデータへ反映する(リザルト：デバイスタグ構成)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		/// <param name="nodeResultParent">親ツリー要素情報</param>
		private void ViewToDataResultDeviceTagElement(DataTable tableResult, TreeNode nodeResultParent)
		{
			ImportTreeData dataParent = (ImportTreeData)nodeResultParent.Tag;
			// The parent tag's ID picks the inner row map, which must exist when any child is an
			// update.
			foreach (TreeNode nodeResult in nodeResultParent.Nodes)
			{
				ImportTreeData dataResult = (ImportTreeData)nodeResult.Tag;
				if (ImportMethodUpdate == dataResult.Method)
				{
					// 更新は既存の行へ反映する
					DataRow row = m_rowMapDeviceTagElement[dataParent.ID][dataResult.ID];
					ViewToDataResultUpdate(row, dataResult);
				}
				else if (ImportMethodCreate == dataResult.Method)
				{
					// 作成は行を追加する
					DataRow row = tableResult.NewRow();
					ViewToDataResultCreate(row, dataResult);
					tableResult.Rows.Add(row);
				}
			}
		}

		/// <summary>
		/// 画面の内容をデータへ反映する(リザルト：アクセスサーバ)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void ViewToDataResultAccessServer(DataTable tableResult)
		{
			foreach (TreeNode nodeResult in m_nodeResultAccessServer.Nodes)
			{
				ImportTreeData dataResult = (ImportTreeData)nodeResult.Tag;
				if (ImportMethodUpdate == dataResult.Method)
				{
					// 更新は既存の行へ反映する
					DataRow row = m_rowMapAccessServer[dataResult.ID];
					ViewToDataResultUpdate(row, dataResult);
				}
				else if (ImportMethodCreate == dataResult.Method)
				{
					// 作成は行を追加する
					DataRow row = tableResult.NewRow();
					ViewToDataResultCreate(row, dataResult);
					tableResult.Rows.Add(row);
				}
			}
		}

		/// <summary>
		/// 画面の内容をデータへ反映する(リザルト：テーブル)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void ViewToDataResultAccessTable(DataTable tableResult)
		{
			// Tables and their fields follow the same pattern as device tags and their elements.
			foreach (TreeNode nodeResult in m_nodeResultAccessTable.Nodes)
			{
				ImportTreeData dataResult = (ImportTreeData)nodeResult.Tag;
				if (ImportMethodUpdate == dataResult.Method)
				{
					// 更新は既存の行へ反映する
					DataRow row = m_rowMapAccessTable[dataResult.ID];
					ViewToDataResultUpdate(row, dataResult);
				}
				else if (ImportMethodCreate == dataResult.Method)
				{
					// 作成は行を追加する
					DataRow row = tableResult.NewRow();
					ViewToDataResultCreate(row, dataResult);
					tableResult.Rows.Add(row);
				}

				// テーブルフィールド
				ViewToDataResultAccessField(tableResult, nodeResult);
			}
		}

		/// <summary>
		/// 画面の内容をデータへ反映する(リザルト：テーブルフィールド)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		/// <param name="nodeResultParent">親ツリー要素情報</param>
		private void ViewToDataResultAccessField(DataTable tableResult, TreeNode nodeResultParent)
		{
			ImportTreeData dataParent = (ImportTreeData)nodeResultParent.Tag;
			foreach (TreeNode nodeResult in nodeResultParent.Nodes)
			{
				ImportTreeData dataResult = (ImportTreeData)nodeResult.Tag;
				if (ImportMethodUpdate == dataResult.Method)
				{
					// 更新は既存の行へ反映する
					DataRow row = m_rowMapAccessField[dataParent.ID][dataResult.ID];
					ViewToDataResultUpdate(row, dataResult);
				}
				else if (ImportMethodCreate == dataResult.Method)
				{
					// 作成は行を追加する
					DataRow row = tableResult.NewRow();
					ViewToDataResultCreate(row, dataResult);
					tableResult.Rows.Add(row);
				}
			}
		}

		/// <summary>
		/// 画面の内容をデータへ反映する(リザルト：ネットワーク)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void ViewToDataResultNetwork(DataTable tableResult)
		{
			// The single network node has no loop: its Tag holds the network data, and that
			// decides update, create or nothing.
			ImportTreeData dataResult = (ImportTreeData)m_nodeResultNetwork.Tag;
			if (ImportMethodUpdate == dataResult.Method)
			{
				// 更新は既存の行へ反映する
				DataRow row = m_rowMapNetwork[dataResult.ID];
				ViewToDataResultUpdate(row, dataResult);
			}
			else if (ImportMethodCreate == dataResult.Method)
			{
				// 作成は行を追加する
				DataRow row = tableResult.NewRow();
				ViewToDataResultCreate(row, dataResult);
				tableResult.Rows.Add(row);
			}
		}

		/// <summary>
		/// 画面の内容をデータへ反映する(リザルト：ローカル変数)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void ViewToDataResultVariableLocal(DataTable tableResult)
		{
			foreach (TreeNode nodeResult in m_nodeResultVariableLocal.Nodes)
			{
				ImportTreeData dataResult = (ImportTreeData)nodeResult.Tag;
				if (ImportMethodUpdate == dataResult.Method)
				{
					// 更新は既存の行へ反映する
					DataRow row = m_rowMapVariableLocal[dataResult.ID];
					ViewToDataResultUpdate(row, dataResult);
				}
				else if (ImportMethodCreate == dataResult.Method)
				{
					// 作成は行を追加する
					DataRow row = tableResult.NewRow();
					ViewToDataResultCreate(row, dataResult);
					tableResult.Rows.Add(row);
				}
			}
		}

		/// <summary>
		/// 画面の内容をデータへ反映する(リザルト：グローバル変数)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void ViewToDataResultVariableGlobal(DataTable tableResult)
		{
			foreach (TreeNode nodeResult in m_nodeResultVariableGlobal.Nodes)
			{
				ImportTreeData dataResult = (ImportTreeData)nodeResult.Tag;
				if (ImportMethodUpdate == dataResult.Method)
				{
					// 更新は既存の行へ反映する
					DataRow row = m_rowMapVariableGlobal[dataResult.ID];
					ViewToDataResultUpdate(row, dataResult);
				}
				else if (ImportMethodCreate == dataResult.Method)
				{
					// 作成は行を追加する
					DataRow row = tableResult.NewRow();
					ViewToDataResultCreate(row, dataResult);
					tableResult.Rows.Add(row);
				}
			}
		}

		/// <summary>
		/// 画面の内容をデータへ反映する(リザルト：DBバッファ)
		/// </summary>
		/// <param name="tableResult">プロジェクト構成情報テーブル</param>
		private void ViewToDataResultDBBuffer(DataTable tableResult)
		{
			foreach (TreeNode nodeResult in m_nodeResultDBBuffer.Nodes)
			{
				ImportTreeData dataResult = (ImportTreeData)nodeResult.Tag;
				if (ImportMethodUpdate == dataResult.Method)
				{
					// 更新は既存の行へ反映する
					DataRow row = m_rowMapDBBuffer[dataResult.ID];
					ViewToDataResultUpdate(row, dataResult);
				}
				else if (ImportMethodCreate == dataResult.Method)
				{
					// 作成は行を追加する
					DataRow row = tableResult.NewRow();
					ViewToDataResultCreate(row, dataResult);
					tableResult.Rows.Add(row);
				}
			}
		}

		/// <summary>
		/// ページ終了可否
		/// </summary>
		/// <param name="pageData">ページ情報</param>
		/// <returns>ページを終了できる時、<c>true</c></returns>
		public override bool CanLeavePage(PageData pageData)
		{
			// m_workPageResult, set by the OK or Cancel button, picks the path. Anything other
			// than OK, including None, takes the cancel path.
			bool canLeave = true;

			// 砂時計カーソルで描画（長時間の処理）
			Cursor beforeCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			if (PageResult.OK == m_workPageResult)
			{
				canLeave = CanLeavePageOK();
			}
			else
			{
				canLeave = CanLeavePageCancel();
			}

			// 終了できない場合は終了結果を戻す
			if (!canLeave)
			{
				// Resetting to None after a refusal means a later close that is not started by a
				// button takes the cancel path.
				m_workPageResult = PageResult.None;
			}

			Cursor.Current = beforeCursor;

			return canLeave;
		}

		/// <summary>
		/// ページ終了可否（OK）
		/// </summary>
		/// <returns>インポートが完了した時、<c>true</c></returns>
		private bool CanLeavePageOK()
		{
			// AcceptChanges runs before ViewToData, so the rows and edits ViewToData adds are the
			// only pending changes. RejectChanges at the end can then undo exactly those if the
			// import does not go through.
			bool canLeave = true;
			bool confirmName = false;

			// 画面の内容をデータへ反映する
			m_dataSetResult.AcceptChanges();
			ViewToData();

			// 参照関係の確認
			DataSet retSet;
			// A failed reference check has two outcomes: when confirmName stays false the import
			// is refused with an error; when it is true the user may continue, and the import is
			// then matched by name.
			bool ret = ImportFormIF.CheckImportReference(m_dataSetResult, out retSet, out confirmName);
			if (!ret)
			{
				if (!confirmName)
				{
					MessageHelper.ShowError(this, retSet, 13, Messages.DefaultToolErrorMsg_0008);
					canLeave = false;
				}
				else
				{
					// 名前による取込の確認
					string text = Messages.ImportControl_ConfirmImportWithName;
					// The default button is Cancel (Button2), so Enter alone does not agree to a
					// name-based import.
					DialogResult isOk = MessageHelper.ShowConfirm(this, text, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
					if (DialogResult.OK != isOk)
					{
						canLeave = false;
					}
				}
			}

			// インポート実行
			if (canLeave)
			{
				// The result of Import replaces canLeave, so a failed import still reaches the
				// RejectChanges branch below.
				canLeave = ImportFormIF.Import(m_dataSetResult, out retSet);
				if (!canLeave)
				{
					MessageHelper.ShowError(this, retSet, 13, Messages.DefaultToolErrorMsg_0008);
				}
			}

			// DBフィールド名の重複確認（キャンセルならインポートを戻す）
			DataSet duplicateSet;
			// The duplicate-name check runs only after a successful import, and the dialog only
			// when that check returns false. Choosing Cancel calls ResetImport and keeps the page
			// open. Here the default is OK (Button1), so Enter keeps the import.
			if (canLeave && !ImportFormIF.CheckDuplicateDbFieldName(out duplicateSet)
				&& DialogResult.Cancel == MessageHelper.ShowConfirm(this, duplicateSet, 13, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1))
			{
				ImportFormIF.ResetImport();
				canLeave = false;
			}

			if (canLeave)
			{
				// 確定
				ImportFormIF.Commit();

				// データ件数の情報
				DataSet countSet;
				// Commit runs first, so the count message that may follow is information only and
				// cannot undo the import.
				if (!ImportFormIF.CheckDataCountInfomation(out countSet))
				{
					MessageHelper.ShowInformation(this, countSet, 13, string.Empty);
				}
			}
			else
			{
				// RejectChanges removes the rows ViewToData added and restores edited rows to
				// their accepted values, so a retried OK does not find rows left from the failed
				// attempt.
				m_dataSetResult.RejectChanges();
			}

			return canLeave;
		}

		/// <summary>
		/// ページ終了可否（キャンセル）
		/// </summary>
		/// <returns>キャンセルできる時、<c>true</c></returns>
		private bool CanLeavePageCancel()
		{
			// Cancel closes the page right away when nothing is loaded. After a load, the user
			// must confirm, and the default button is Cancel.
			bool canLeave = true;

			// 読込済みの場合は確認する
			if (IsLoaded)
			{
				string text = Messages.ImportControl_ConfirmCancel;
				DialogResult isOk = MessageHelper.ShowConfirm(this, text, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
				if (DialogResult.OK != isOk)
				{
					canLeave = false;
				}
			}

			if (canLeave)
			{
				// ImportFormIF.Cancel is called only when the page will really close, including
				// the failed-load path from EnterPage.
				ImportFormIF.Cancel();
			}

			return canLeave;
		}

		/// <summary>
		/// ページ終了
		/// </summary>
		/// <param name="pageData">ページ情報</param>
		public override void LeavePage(PageData pageData)
		{
			// The result is copied to the base PageResult only here, after CanLeavePage has
			// allowed the page to close.
			PageResult = m_workPageResult;
		}

		#endregion

		#region コントロールイベント

		/// <summary>
		/// OKボタンクリック
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント情報</param>
		private void ClickButtonOK(object sender, EventArgs e)
		{
			// The result is recorded before OnPageClosed, because CanLeavePage reads
			// m_workPageResult to choose between the OK and cancel paths.
			m_workPageResult = PageResult.OK;
			OnPageClosed(EventArgs.Empty);
		}

		/// <summary>
		/// キャンセルボタンクリック
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント情報</param>
		private void ClickButtonCancel(object sender, EventArgs e)
		{
			// Same order as OK: record Cancel first, then raise the close.
			m_workPageResult = PageResult.Cancel;
			OnPageClosed(EventArgs.Empty);
		}

		/// <summary>
		/// 追加ボタンクリック
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント情報</param>
		private void ClickButtonAdd(object sender, EventArgs e)
		{
			// 砂時計カーソルで描画（長時間の処理）
			Cursor beforeCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// The wait cursor is saved and restored around the whole add pass, which may show
			// several dialogs and walk the entire tree.
			AddImport();

			Cursor.Current = beforeCursor;
		}

		/// <summary>
		/// 削除ボタンクリック
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント情報</param>
		private void ClickButtonDelete(object sender, EventArgs e)
		{
			// 砂時計カーソルで描画（長時間の処理）
			Cursor beforeCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// 選択ノードを削除対象にする
			TreeNode nodeResult = m_treeResult.SelectedNode;

			// A null selection passes straight through DeleteImport. Selecting a group node
			// removes every pending import under it, and deleteParent lets emptied parents that
			// were created by an import be removed too.
			DeleteImport(nodeResult, true, true);

			// グループ単位の色の更新
			UpdateGroupColor();

			Cursor.Current = beforeCursor;
		}

		/// <summary>
		/// クリアボタンクリック
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント情報</param>
		private void ClickButtonDeleteAll(object sender, EventArgs e)
		{
			// 砂時計カーソルで描画（長時間の処理）
			Cursor beforeCursor = Cursor.Current;
			// Starting at the project root removes every pending update and creation in the result
			// tree in one pass, then the group colors are recalculated.
			Cursor.Current = Cursors.WaitCursor;

			// プロジェクト全体を削除対象にする
			DeleteImport(m_nodeResultProject, true, true);

			// グループ単位の色の更新
			UpdateGroupColor();

			Cursor.Current = beforeCursor;
		}

		/// <summary>
		/// ターゲットツリー選択ノード変更
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント情報</param>
		private void AfterSelectTreeTarget(object sender, TreeViewEventArgs e)
		{
			// The highlight is recomputed over the whole target tree, so the previous selection's
			// reference marks are cleared in the same pass.
			SetHighlightSelected();
		}

		/// <summary>
		/// ターゲットツリーチェック変更
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント情報</param>
		private void AfterCheckTreeTarget(object sender, TreeViewEventArgs e)
		{
			// チェック変更処理の作業が重なる場合は実行しない
			if (m_checkChanging)
			{
				// Setting Checked from code raises AfterCheck again for every node changed below.
				// This flag makes those nested events return at once, so only the user's own click
				// runs the cascade.
				return;
			}

			// チェック変更処理中にする
			m_checkChanging = true;

			// 砂時計カーソルで描画（長時間の処理）
			Cursor beforeCursor = Cursor.Current;
			// checkedSet is shared by the whole cascade, so each referenced node is checked and
			// expanded at most once per click.
			Cursor.Current = Cursors.WaitCursor;

			// チェック配下変更判断用
			HashSet<ImportTreeKey> checkedSet = new HashSet<ImportTreeKey>(new ImportTreeKeyCompare());

			// チェック配下変更
			ChangeChildCheck(e.Node, e.Node.Checked, checkedSet);

			// チェック親変更
			ChangeParentCheck(e.Node, e.Node.Checked);

			// チェックした時、参照先をチェックする
			if (e.Node.Checked)
			{
				// Only checking pulls references in. Unchecking a node leaves the items it
				// referenced checked.
				SetReferenceCheck(e.Node, checkedSet);
			}

			// チェック済みの参照先内容の強調表示を行う
			SetHighlightChecked();

			Cursor.Current = beforeCursor;

			// チェック変更処理中を解除する
			m_checkChanging = false;
		}

		/// <summary>
		/// 参照先のチェック
		/// </summary>
		/// <param name="node">ノード要素</param>
		/// <param name="checkedSet">チェック変更中の確認用集合</param>
		private void SetReferenceCheck(TreeNode node, HashSet<ImportTreeKey> checkedSet)
		{
			// The clicked node's reference closure is collected first. Only keys that have a node
			// in m_nodeTargetMap can be checked; references to items not in the file are ignored.
			ImportTreeData dataTarget = (ImportTreeData)node.Tag;

			// キー作成
			ImportTreeKey keyTarget = new ImportTreeKey(
				dataTarget.Category, dataTarget.ID, dataTarget.ParentCategory, dataTarget.ParentID);

			// 参照先取得
			HashSet<ImportTreeKey> referenceSet = new HashSet<ImportTreeKey>(new ImportTreeKeyCompare());
			// GetReferenceSet adds indirect references too, so checking A where A references B and
			// B references C checks both B and C.
			GetReferenceSet(keyTarget, referenceSet);

			// 参照先処理
			foreach (ImportTreeKey keyReference in referenceSet)
			{
				// ツリー要素取得
				if (m_nodeTargetMap.ContainsKey(keyReference))
				{
					// 参照先をチェックする
					TreeNode nodeReference = m_nodeTargetMap[keyReference];
					// Each referenced node is checked through DoSetReferenceCheck, which also
					// cascades to its children and parents.
					DoSetReferenceCheck(nodeReference, checkedSet);
				}
			}
		}

		/// <summary>
		/// 参照先のチェック
		/// </summary>
		/// <param name="node">ノード要素</param>
		/// <param name="checkedSet">チェック変更中の確認用集合</param>
		private void DoSetReferenceCheck(TreeNode node, HashSet<ImportTreeKey> checkedSet)
		{
			// A node with ID 0 is never checked as a reference target.
			ImportTreeData dataTarget = (ImportTreeData)node.Tag;

			// IDが付いている内容のみ対象にする（IDが付いていない内容はインポート非対象のため）
			if (dataTarget.ID > 0)
			{
				// キー作成
				ImportTreeKey keyTarget = new ImportTreeKey(
					dataTarget.Category, dataTarget.ID, dataTarget.ParentCategory, dataTarget.ParentID);

				// 参照元によって循環参照になっており、そのままチェックすると無限ループになることがある為、確認用集合を使用して抑止する
				if (!checkedSet.Contains(keyTarget))
				{
					// The key is added before the node is checked, so a later cycle back to this
					// node finds it in checkedSet and stops.
					checkedSet.Add(keyTarget);

					// チェックを付ける
					node.Checked = true;

					// チェック配下変更
					ChangeChildCheck(node, node.Checked, checkedSet);

					// チェック親変更
					ChangeParentCheck(node, node.Checked);
				}
			}
		}

		/// <summary>
		/// ターゲット配下チェック変更
		/// </summary>
		/// <param name="node">親ノード</param>
		/// <param name="check">チェック状態</param>
		/// <param name="checkedSet">チェック変更中の確認用集合</param>
		private void ChangeChildCheck(TreeNode node, bool check, HashSet<ImportTreeKey> checkedSet)
		{
			// Only children whose state differs are changed and descended into. A child already in
			// the target state keeps its own subtree as it is.
			foreach (TreeNode nodeChild in node.Nodes)
			{
				if (nodeChild.Checked != check)
				{
					// This assignment raises AfterCheck, which returns early because
					// m_checkChanging is already set.
					nodeChild.Checked = check;
					ChangeChildCheck(nodeChild, check, checkedSet);

					if (check)
					{
						// Each newly checked descendant also pulls in its own references, so
						// checking a group checks everything its items refer to.
						SetReferenceCheck(nodeChild, checkedSet);
					}
				}
			}
		}

		/// <summary>
		/// ターゲット親チェック変更
		/// </summary>
		/// <param name="node">ノード</param>
		/// <param name="check">チェック状態</param>
		private void ChangeParentCheck(TreeNode node, bool check)
		{
			// A parent ends up checked only when all of its children are checked. Example:
			// unchecking one child of a checked parent unchecks the parent; checking the last
			// unchecked child checks it.
			TreeNode nodeParent = node.Parent;
			if (nodeParent != null && nodeParent.Checked != check)
			{
				// 親のチェック状態と一致させる
				bool checkByChild = true;
				foreach (TreeNode nodeChild in nodeParent.Nodes)
				{
					if (!nodeChild.Checked)
					{
						checkByChild = false;
						break;
					}
				}

				// The parent changes only when its computed state differs, and then the rule is
				// applied again one level up, so the change can climb to the root.
				if (nodeParent.Checked != checkByChild)
				{
					// 変更が必要な場合のみ変更する
					nodeParent.Checked = checkByChild;
					ChangeParentCheck(nodeParent, checkByChild);
				}
			}
		}

		/// <summary>
		/// ターゲット選択で参照先の強調表示の設定
		/// </summary>
		private void SetHighlightSelected()
		{
			// 選択対象の参照先から集合を取得
			HashSet<ImportTreeKey> referenceSetSelected = new HashSet<ImportTreeKey>(new ImportTreeKeyCompare());
			// With no selection the set stays empty, so the walk below clears every Selected mark.
			if (m_treeTarget.SelectedNode != null)
			{
				ImportTreeData dataTarget = (ImportTreeData)m_treeTarget.SelectedNode.Tag;
				ImportTreeKey keyTarget = new ImportTreeKey(
					dataTarget.Category, dataTarget.ID, dataTarget.ParentCategory, dataTarget.ParentID);
				GetReferenceSet(keyTarget, referenceSetSelected);
			}

			// 集合に存在するもののみ選択状態にする
			SetHighlightSelected(m_nodeTargetProject, referenceSetSelected);
		}

		/// <summary>
		/// ターゲット選択で参照先の強調表示
		/// </summary>
		/// <param name="node">ノード</param>
		/// <param name="referenceSetSelected">参照先リスト</param>
		private void SetHighlightSelected(TreeNode node, HashSet<ImportTreeKey> referenceSetSelected)
		{
			// Nodes with ID 0 keep their state untouched, but the walk still goes into their
			// children, because group nodes sit above every item.
			ImportTreeData dataTarget = (ImportTreeData)node.Tag;

			// IDが付いている内容のみ対象にする（IDが付いていない内容はインポート非対象のため）
			if (dataTarget.ID > 0)
			{
				// フォントを設定する
				ImportTreeKey keyTarget = new ImportTreeKey(
					dataTarget.Category, dataTarget.ID, dataTarget.ParentCategory, dataTarget.ParentID);
				if (referenceSetSelected.Contains(keyTarget))
				{
					// ビットマスクして参照先にする
					dataTarget.ReferenceState |= ImportReferenceState.Selected;
					// A matched key is removed from the set, so any later node with an equal key
					// is not marked.
					referenceSetSelected.Remove(keyTarget);
				}
				else
				{
					// ビットマスクして参照先にしない
					dataTarget.ReferenceState &= ~ImportReferenceState.Selected;
				}

				SetNodeFontTarget(node, dataTarget.ReferenceState);

				// リザルトノードも紐付けされているものは変更する
				if (dataTarget.ImportNode != null)
				{
					// A linked result node takes the same mark, so a selected item's references
					// also show in blue in the result tree.
					SetNodeFontResult(dataTarget.ImportNode, dataTarget.ReferenceState);
				}
			}

			// 再帰
			foreach (TreeNode nodeChild in node.Nodes)
			{
				SetHighlightSelected(nodeChild, referenceSetSelected);
			}
		}

		/// <summary>
		/// ターゲットチェック済みの参照先の強調表示の設定
		/// </summary>
		private void SetHighlightChecked()
		{
			// チェックされているノードリストを取得
			List<TreeNode> nodeListChecked = new List<TreeNode>();
			// Every checked data node contributes its reference closure, and the marks are
			// recomputed over the whole tree after each check change.
			GetCheckedNode(m_nodeTargetProject, nodeListChecked);

			// 結果リスクが作成されている場合も含めてチェック済みの参照先から集合を取得
			HashSet<ImportTreeKey> referenceSetChecked = new HashSet<ImportTreeKey>(new ImportTreeKeyCompare());
			foreach (TreeNode nodeChecked in nodeListChecked)
			{
				ImportTreeData dataTarget = (ImportTreeData)nodeChecked.Tag;
				ImportTreeKey keyTarget = new ImportTreeKey(
					dataTarget.Category, dataTarget.ID, dataTarget.ParentCategory, dataTarget.ParentID);
				// All closures are merged into one set, so a node referenced by several checked
				// items is marked once.
				GetReferenceSet(keyTarget, referenceSetChecked);
			}

			// 集合に存在するもののみチェック状態にする
			SetHighlightChecked(m_nodeTargetProject, referenceSetChecked);
		}

		/// <summary>
		/// ターゲットチェック済みの参照先の強調表示
		/// </summary>
		/// <param name="node">ノード</param>
		/// <param name="referenceSetChecked">参照先リスト</param>
		private void SetHighlightChecked(TreeNode node, HashSet<ImportTreeKey> referenceSetChecked)
		{
			ImportTreeData dataTarget = (ImportTreeData)node.Tag;

			// IDが付いている内容のみ対象にする（IDが付いていない内容はインポート非対象のため）
			if (dataTarget.ID > 0)
			{
				// フォントを設定する
				ImportTreeKey keyTarget = new ImportTreeKey(
					dataTarget.Category, dataTarget.ID, dataTarget.ParentCategory, dataTarget.ParentID);
				if (referenceSetChecked.Contains(keyTarget))
				{
					// ビットマスクして参照先にする
					dataTarget.ReferenceState |= ImportReferenceState.Checked;
					// As in SetHighlightSelected, a matched key is removed from the set so an
					// equal key later in the tree is not marked.
					referenceSetChecked.Remove(keyTarget);
				}
				else
				{
					// ビットマスクして参照先にしない
					dataTarget.ReferenceState &= ~ImportReferenceState.Checked;
				}
				SetNodeFontTarget(node, dataTarget.ReferenceState);
			}

			// 再帰
			foreach (TreeNode nodeChild in node.Nodes)
			{
				SetHighlightChecked(nodeChild, referenceSetChecked);
			}
		}

		/// <summary>
		/// チェックされているノードリストを取得
		/// </summary>
		/// <param name="node">ノード</param>
		/// <param name="nodeList">リスト</param>
		private void GetCheckedNode(TreeNode node, List<TreeNode> nodeList)
		{
			// Nodes whose category is TypeCodeNone are not collected, but their children are still
			// visited.
			ImportTreeData dataTarget = (ImportTreeData)node.Tag;

			// データを取る
			if (dataTarget.Category != TypeCodeNone && node.Checked)
			{
				nodeList.Add(node);
			}

			// 再帰
			foreach (TreeNode nodeChild in node.Nodes)
			{
				GetCheckedNode(nodeChild, nodeList);
			}
		}

		/// <summary>
		/// 参照先の集合を取得
		/// </summary>
		/// <param name="key">ターゲットキー</param>
		/// <param name="referenceSet">参照先の集合</param>
		private void GetReferenceSet(ImportTreeKey key, HashSet<ImportTreeKey> referenceSet)
		{
			// 参照先を取りに行く
			if (m_referenceMap.ContainsKey(key))
			{
				// ターゲットキーの参照先に対して再帰で参照先リストを作る
				List<ImportTreeKey> referenceList = m_referenceMap[key];
				// This collects the transitive closure. Example: A refers to B, B to C, C to A;
				// starting from A it adds B, then C, then A itself, and stops when B is already in
				// the set.
				foreach (ImportTreeKey reference in referenceList)
				{
					// 集合に追加
					if (!referenceSet.Contains(reference))
					{
						referenceSet.Add(reference);
						GetReferenceSet(reference, referenceSet);
					}
				}
			}
		}

		/// <summary>
		/// ターゲットノードのフォント、前景色を設定
		/// </summary>
		/// <param name="nodeTarget">ターゲットノード</param>
		/// <param name="referenceState">参照状態</param>
		private void SetNodeFontTarget(TreeNode nodeTarget, ImportReferenceState referenceState)
		{
			// States are compared by equality, not by bit test. Selected gives blue, Checked gives
			// underline, and both together give both; any other value returns the node to black
			// with the tree's font.
			if (referenceState == (ImportReferenceState.Checked | ImportReferenceState.Selected))
			{
				// “選択”-”参照先”-“チェック済み”なら青、下線
				nodeTarget.ForeColor = ForeColorReference;
				nodeTarget.NodeFont = m_fontTargetReferenceChecked;
			}
			else if (referenceState == ImportReferenceState.Selected)
			{
				// “選択”-”参照先”-“非チェック”なら青、下線無し
				nodeTarget.ForeColor = ForeColorReference;
				nodeTarget.NodeFont = null;
			}
			else if (referenceState == ImportReferenceState.Checked)
			{
				// “非選択”-”参照先”-“チェック済み”なら黒、下線
				nodeTarget.ForeColor = ForeColorNormal;
				nodeTarget.NodeFont = m_fontTargetReferenceChecked;
			}
			else
			{
				// “非選択”-”参照先”-“非チェック”なら黒、下線無し
				nodeTarget.NodeFont = null;
				nodeTarget.ForeColor = ForeColorNormal;
			}
		}

		/// <summary>
		/// リザルトノードのフォント、前景色を設定
		/// </summary>
		/// <param name="nodeResult">リザルトノード</param>
		/// <param name="referenceState">参照状態</param>
		private void SetNodeFontResult(TreeNode nodeResult, ImportReferenceState referenceState)
		{
			// Result nodes only test the Selected bit, so a checked reference target gets no
			// underline on the result side.
			if ((referenceState & ImportReferenceState.Selected) == ImportReferenceState.Selected)
			{
				// “選択”-”参照先”なら青、下線無し
				nodeResult.ForeColor = ForeColorReference;
				nodeResult.NodeFont = null;
			}
			else
			{
				// デフォルト設定
				nodeResult.ForeColor = m_treeResult.ForeColor;
				nodeResult.NodeFont = null;
			}
		}

		/// <summary>
		/// ツリーの名前を作成（リザルト）
		/// </summary>
		/// <param name="nodeResult">リザルトノード</param>
		/// <returns>ツリー画面情報の文字列</returns>
		private string MakeTextNodeResult(TreeNode nodeResult)
		{
			// The text is built from the node and its parent. Elements and fields also use the
			// parent's Order and Name. The node must have a parent, and a category not listed
			// returns an empty string.
			string text = string.Empty;

			ImportTreeData dataResult = (ImportTreeData)nodeResult.Tag;
			TreeNode nodeParent = nodeResult.Parent;
			ImportTreeData dataParent = (ImportTreeData)nodeParent.Tag;

			// 種類に応じて名前を作成する
			if (TypeCodeJob == dataResult.Category)
			{
				// The message strings are format templates: {0} receives the Order and {1} the
				// Name.
				text = String.Format(Messages.ImportControl_Item_Job, dataResult.Order, dataResult.Name);
			}
			else if (TypeCodeAccessDevice == dataResult.Category)
			{
				text = String.Format(Messages.ImportControl_Item_AccessDevice, dataResult.Order, dataResult.Name);
			}
			else if (TypeCodeDeviceTag == dataResult.Category)
			{
				text = String.Format(Messages.ImportControl_Item_DeviceTag, dataResult.Order, dataResult.Name);
			}
			else if (TypeCodeDeviceTagElement == dataResult.Category)
			{
				// Four arguments here, so this template can also show the parent tag's order and
				// name after the element's own.
				text = String.Format(Messages.ImportControl_Item_DeviceTagElement,
					dataResult.Order, dataResult.Name, dataParent.Order, dataParent.Name);
			}
			else if (TypeCodeAccessServer == dataResult.Category)
			{
				text = String.Format(Messages.ImportControl_Item_AccessServer, dataResult.Order, dataResult.Name);
			}
			else if (TypeCodeAccessTable == dataResult.Category || TypeCodeRevAccessTable == dataResult.Category)
			{
				text = String.Format(Messages.ImportControl_Item_AccessTable, dataResult.Order, dataResult.Name);
			}
			else if (TypeCodeAccessField == dataResult.Category)
			{
				text = String.Format(Messages.ImportControl_Item_AccessField,
					dataResult.Order, dataResult.Name, dataParent.Order, dataParent.Name);
			}
			else if (TypeCodeNetwork == dataResult.Category)
			{
				// Network uses a fixed text with no order or name.
				text = Messages.ImportControl_Item_Network;
			}
			else if (TypeCodeVariableLocal == dataResult.Category)
			{
				text = String.Format(Messages.ImportControl_Item_VariableLocal, dataResult.Order, dataResult.Name);
			}
			else if (TypeCodeVariableGlobal == dataResult.Category)
			{
				text = String.Format(Messages.ImportControl_Item_VariableGlobal, dataResult.Order, dataResult.Name);
			}
			else if (TypeCodeDBBuffer == dataResult.Category)
			{
				text = String.Format(Messages.ImportControl_Item_DBBuffer, dataResult.Order, dataResult.Name);
			}

			return text;
		}

		/// <summary>
		/// 新規に作成したリザルトのデータのマップを追加
		/// </summary>
		/// <param name="dataResult">ツリー要素の情報（リザルト）</param>
		/// <param name="nodeResult">リザルトノード情報</param>
		private void AddNodeResultMap(ImportTreeData dataResult, TreeNode nodeResult)
		{
			// The key uses the result's ParentCategory, its parent node's Tag Name and its
			// Category. Example: a job under the Job group gets (job's ParentCategory, "Job", 2),
			// and is then stored by its own name.
			ImportTreeData dataParent = (ImportTreeData)nodeResult.Parent.Tag;

			Tuple<ushort, string, ushort> key = Tuple.Create(dataResult.ParentCategory, dataParent.Name, dataResult.Category);
			if (!m_nodeResultMap.ContainsKey(key))
			{
				m_nodeResultMap[key] = new Dictionary<string, TreeNode>();
			}

			Dictionary<string, TreeNode> exampleNodeMap = m_nodeResultMap[key];

			// ネットワーク・DBバッファは名前ではなくIDで一意性をもたせる
			string exampleKey = dataResult.Name;
			// Network and DB buffer entries are keyed by ID, so the same name under one parent
			// does not collide. For every other category only the first result with a name under
			// one parent is registered.
			if (TypeCodeNetwork == dataResult.Category || TypeCodeDBBuffer == dataResult.Category)
			{
				exampleKey = dataResult.ID.ToString();
			}

			// A result with the same key already registered under this parent is kept.
			if (!exampleNodeMap.ContainsKey(exampleKey))
			{
				exampleNodeMap.Add(exampleKey, nodeResult);
			}
		}

		/// <summary>
		/// ターゲットのデータのマップを削除
		/// </summary>
		/// <param name="dataResult">ツリー要素の情報（リザルト）</param>
		/// <param name="nodeResult">リザルトノード情報</param>
		private void RemoveNodeResultMap(ImportTreeData dataResult, TreeNode nodeResult)
		{
			// The key is built the same way as in AddNodeResultMap, so the parent must still be
			// attached; DoDeleteImport calls this before removing the node.
			ImportTreeData dataParent = (ImportTreeData)nodeResult.Parent.Tag;

			Tuple<ushort, string, ushort> key = Tuple.Create(dataResult.ParentCategory, dataParent.Name, dataResult.Category);
			if (m_nodeResultMap.ContainsKey(key))
			{
				Dictionary<string, TreeNode> exampleNodeMap = m_nodeResultMap[key];

				string exampleKey = dataResult.Name;
				if (TypeCodeNetwork == dataResult.Category || TypeCodeDBBuffer == dataResult.Category)
				{
					exampleKey = dataResult.ID.ToString();
				}

				// 登録がある場合は削除する
				if (exampleNodeMap.ContainsKey(exampleKey))
				{
					exampleNodeMap.Remove(exampleKey);
				}
			}
		}

		/// <summary>
		/// ターゲット参照先情報マップに追加
		/// </summary>
		/// <param name="dataTarget">ターゲット情報</param>
		private void AddTargetKey(ImportTreeData dataTarget)
		{
			// Sets only exist for the nine categories made in Initialize. Other categories are
			// skipped, and adding a key already present leaves the set unchanged.
			if (m_targetKeyMap.ContainsKey(dataTarget.Category))
			{
				HashSet<ImportTreeKey> referenceSet = m_targetKeyMap[dataTarget.Category];
				referenceSet.Add(new ImportTreeKey(dataTarget.Category,
					dataTarget.ID, dataTarget.ParentCategory, dataTarget.ParentID));
			}
		}

		/// <summary>
		/// ターゲット参照先情報マップから削除
		/// </summary>
		/// <param name="dataTarget">ターゲット情報</param>
		private void RemoveTargetKey(ImportTreeData dataTarget)
		{
			if (m_targetKeyMap.ContainsKey(dataTarget.Category))
			{
				HashSet<ImportTreeKey> referenceSet = m_targetKeyMap[dataTarget.Category];
				referenceSet.Remove(new ImportTreeKey(dataTarget.Category,
					dataTarget.ID, dataTarget.ParentCategory, dataTarget.ParentID));
			}
		}

		/// <summary>
		/// リザルト参照先情報マップに追加
		/// </summary>
		/// <param name="dataResult">リザルト情報</param>
		private void AddResultKey(ImportTreeData dataResult)
		{
			// The result key uses ResultID, ResultParentCategory and ResultParentID, which both
			// update and create copy from the target. The same pending import then gives equal
			// keys on both sides.
			if (m_resultKeyMap.ContainsKey(dataResult.Category))
			{
				HashSet<ImportTreeKey> referenceSet = m_resultKeyMap[dataResult.Category];
				referenceSet.Add(new ImportTreeKey(dataResult.Category,
					dataResult.ResultID, dataResult.ResultParentCategory, dataResult.ResultParentID));
			}
		}

		/// <summary>
		/// リザルト参照先情報マップから削除
		/// </summary>
		/// <param name="dataResult">リザルト情報</param>
		private void RemoveResultKey(ImportTreeData dataResult)
		{
			if (m_resultKeyMap.ContainsKey(dataResult.Category))
			{
				HashSet<ImportTreeKey> referenceSet = m_resultKeyMap[dataResult.Category];
				referenceSet.Remove(new ImportTreeKey(dataResult.Category,
					dataResult.ResultID, dataResult.ResultParentCategory, dataResult.ResultParentID));
			}
		}

		/// <summary>
		/// グループ単位の色の更新
		/// </summary>
		private void UpdateGroupColor()
		{
			// Both trees are recolored from their key sets after every add or delete.
			UpdateGroupColorTarget();
			UpdateGroupColorResult();
		}

		/// <summary>
		/// グループ単位の色の更新
		/// </summary>
		private void UpdateGroupColorTarget()
		{
			// アクセス機器系統
			bool existsJob = 0 < m_targetKeyMap[TypeCodeJob].Count;
			// A group counts as changed when its category set holds at least one key. Both table
			// categories share one group, so their counts are summed.
			bool existsAccessDevice = 0 < m_targetKeyMap[TypeCodeAccessDevice].Count;
			bool existsDeviceTag = 0 < m_targetKeyMap[TypeCodeDeviceTag].Count;
			bool existsAccessServer = 0 < m_targetKeyMap[TypeCodeAccessServer].Count;
			bool existsAccessTable =
				0 < m_targetKeyMap[TypeCodeAccessTable].Count +
				m_targetKeyMap[TypeCodeRevAccessTable].Count;

			// ネットワーク系統
			bool existsNetwork = false;
			// Network has no key set; the group is marked when the Method on its Tag is anything
			// but ImportMethodNone.
			ImportTreeData dataNetwork = (ImportTreeData)m_nodeTargetNetwork.Tag;
			if (dataNetwork.Method != ImportMethodNone)
			{
				existsNetwork = true;
			}

			// オプション系統
			bool existsVariableLocal = 0 < m_targetKeyMap[TypeCodeVariableLocal].Count;
			bool existsVariableGlobal = 0 < m_targetKeyMap[TypeCodeVariableGlobal].Count;
			bool existsDBBuffer = 0 < m_targetKeyMap[TypeCodeDBBuffer].Count;
			bool existsVariable = existsVariableLocal || existsVariableGlobal;

			// グループ集計
			bool existsBasic = existsJob || existsAccessDevice || existsDeviceTag || existsAccessServer || existsAccessTable || existsNetwork;
			// Higher groups are marked when any group under them is marked, so a single pending
			// job colors Job, Basic and Project.
			bool existsOption = existsVariable || existsDBBuffer;
			bool existsProject = existsBasic || existsOption;

			// グループノード色設定
			SetGroupColor(m_nodeTargetProject, existsProject);
			SetGroupColor(m_nodeTargetBasic, existsBasic);
			SetGroupColor(m_nodeTargetJob, existsJob);
			SetGroupColor(m_nodeTargetAccessDevice, existsAccessDevice);
			SetGroupColor(m_nodeTargetDeviceTag, existsDeviceTag);
			SetGroupColor(m_nodeTargetAccessServer, existsAccessServer);
			SetGroupColor(m_nodeTargetAccessTable, existsAccessTable);
			SetGroupColor(m_nodeTargetOption, existsOption);
			SetGroupColor(m_nodeTargetVariable, existsVariable);
			SetGroupColor(m_nodeTargetVariableLocal, existsVariableLocal);
			SetGroupColor(m_nodeTargetVariableGlobal, existsVariableGlobal);
			SetGroupColor(m_nodeTargetDBBuffer, existsDBBuffer);
		}

		/// <summary>
		/// グループ単位の色の更新
		/// </summary>
		private void UpdateGroupColorResult()
		{
			// アクセス機器系統
			bool existsJob = 0 < m_resultKeyMap[TypeCodeJob].Count;
			// Same as the target side, but read from m_resultKeyMap and the result network node.
			bool existsAccessDevice = 0 < m_resultKeyMap[TypeCodeAccessDevice].Count;
			bool existsDeviceTag = 0 < m_resultKeyMap[TypeCodeDeviceTag].Count;
			bool existsAccessServer = 0 < m_resultKeyMap[TypeCodeAccessServer].Count;
			bool existsAccessTable =
				0 < m_resultKeyMap[TypeCodeAccessTable].Count +
					m_resultKeyMap[TypeCodeRevAccessTable].Count;

			// ネットワーク系統
			bool existsNetwork = false;
			// The Tag is the network row's data once loaded; without a network row it is still the
			// group's own data.
			ImportTreeData dataNetwork = (ImportTreeData)m_nodeResultNetwork.Tag;
			if (dataNetwork.Method != ImportMethodNone)
			{
				existsNetwork = true;
			}

			// オプション系統
			bool existsVariableLocal = 0 < m_resultKeyMap[TypeCodeVariableLocal].Count;
			bool existsVariableGlobal = 0 < m_resultKeyMap[TypeCodeVariableGlobal].Count;
			bool existsDBBuffer = 0 < m_resultKeyMap[TypeCodeDBBuffer].Count;
			bool existsVariable = existsVariableLocal || existsVariableGlobal;

			// グループ集計
			bool existsBasic = existsJob || existsAccessDevice || existsDeviceTag || existsAccessServer || existsAccessTable || existsNetwork;
			bool existsOption = existsVariable || existsDBBuffer;
			bool existsProject = existsBasic || existsOption;

			// グループノード色設定
			SetGroupColor(m_nodeResultProject, existsProject);
			SetGroupColor(m_nodeResultBasic, existsBasic);
			SetGroupColor(m_nodeResultJob, existsJob);
			SetGroupColor(m_nodeResultAccessDevice, existsAccessDevice);
			SetGroupColor(m_nodeResultDeviceTag, existsDeviceTag);
			SetGroupColor(m_nodeResultAccessServer, existsAccessServer);
			SetGroupColor(m_nodeResultAccessTable, existsAccessTable);
			SetGroupColor(m_nodeResultOption, existsOption);
			SetGroupColor(m_nodeResultVariable, existsVariable);
			SetGroupColor(m_nodeResultVariableLocal, existsVariableLocal);
			SetGroupColor(m_nodeResultVariableGlobal, existsVariableGlobal);
			SetGroupColor(m_nodeResultDBBuffer, existsDBBuffer);
		}

		/// <summary>
		/// グループ単位の色の設定
		/// </summary>
		/// <param name="node">ノード</param>
		/// <param name="contained">要素が含まれているか</param>
		private void SetGroupColor(TreeNode node, bool contained)
		{
			// Group nodes use only the update color, even when their items were created.
			// Color.Empty restores the tree's default background.
			if (contained)
			{
				// 要素が含まれているなら集計色にする
				node.BackColor = BackColorUpdate;
			}
			else
			{
				// 要素が含まれていないならデフォルト色にする
				node.BackColor = Color.Empty;
			}
		}

		#endregion

		#region ImportForm

		/// <summary>
		/// インポート処理の追加
		/// </summary>
		private void AddImport()
		{
			// 訂正検査開始前に(重複している)名前がないか確認
			bool canAdd = CanAddImport();
			// The access-device name check runs before anything is added, so a refused add changes
			// nothing.
			if (canAdd)
			{
				// These three flags go by ref through the whole recursive pass: cancel stops it,
				// and ignoreConfirm plus ignoreUpdate remember the single update answer for the
				// rest of this click.
				bool cancel = false;
				bool ignoreConfirm = false;
				bool ignoreUpdate = false;

				// インポートの追加
				AddImport(m_nodeTargetProject, ref cancel, ref ignoreConfirm, ref ignoreUpdate);

				// グループ単位の色の更新
				UpdateGroupColor();
			}
		}

		/// <summary>
		/// インポート処理の可否（開始）
		/// </summary>
		/// <returns>追加が行えるなら<c>true</c></returns>
		private bool CanAddImport()
		{
			// This check applies only when the result already has an access device, and it
			// compares against the first one. A checked target with the same Name and an Order
			// other than 1 blocks the add, for example Order 2. Each such target shows its own
			// error.
			bool canAdd = true;

			// アクセス機器設定は1つだけしか登録できない、かつ、「正常」でない名前には変更できない。
			if (0 < m_nodeResultAccessDevice.Nodes.Count)
			{
				TreeNode nodeResult = m_nodeResultAccessDevice.Nodes[0];
				ImportTreeData dataResult = (ImportTreeData)nodeResult.Tag;
				foreach (TreeNode nodeTarget in m_nodeTargetAccessDevice.Nodes)
				{
					if (nodeTarget.Checked)
					{
						ImportTreeData dataTarget = (ImportTreeData)nodeTarget.Tag;
						if (dataTarget.Name == dataResult.Name && 1 != dataTarget.Order)
						{
							string error = Messages.ImportControl_CannotAdd_AccessDevice;
							MessageHelper.ShowError(this, error);
							canAdd = false;
						}
					}
				}
			}

			return canAdd;
		}

		/// <summary>
		/// インポート処理の追加
		/// </summary>
		/// <param name="nodeTarget">作業対象(インポート情報)</param>
		/// <param name="cancel">取消</param>
		/// <param name="ignoreConfirm">取消の確認（取消確認を再表示させない）</param>
		/// <param name="ignoreUpdate">更新は取り消す（取消の確認の再表示を、更新の取消に反映）</param>
		private void AddImport(TreeNode nodeTarget,
			ref bool cancel, ref bool ignoreConfirm, ref bool ignoreUpdate)
		{
			// 指定されたインポート対象を登録する
			if (nodeTarget != null)
			{
				// The tree is walked top-down. A node is handled only when it is checked, has a
				// category and has no pending method yet, so pressing Add twice does not add the
				// same item twice.
				ImportTreeData dataTarget = (ImportTreeData)nodeTarget.Tag;

				// チェックされている&&処理中でないのは更新・作成対象
				bool complete = true;
				if (nodeTarget.Checked && dataTarget.Category != TypeCodeNone && dataTarget.Method == ImportMethodNone)
				{
					// 親を登録する
					if (!cancel)
					{
						// Ancestors are handled first, because a child created under a result
						// parent needs that parent in the result tree already.
						complete = PrepareAddImport(nodeTarget, ref cancel, ref ignoreConfirm, ref ignoreUpdate);
					}

					// 更新・作成する
					if (complete && !cancel)
					{
						complete = DoAddImport(nodeTarget, ref cancel, ref ignoreConfirm, ref ignoreUpdate);
					}
				}

				// 子の要素を処理する
				if (complete)
				{
					// When this node was refused (update declined or creation blocked), its whole
					// subtree is skipped.
					foreach (TreeNode nodeChild in nodeTarget.Nodes)
					{
						// 取消された場合は抜ける
						if (cancel)
						{
							// A blocked creation sets cancel, which stops the remaining siblings
							// and, through the callers, the rest of the tree.
							break;
						}
						AddImport(nodeChild, ref cancel, ref ignoreConfirm, ref ignoreUpdate);
					}
				}
			}
		}

		/// <summary>
		/// インポート処理の追加前準備
		/// </summary>
		/// <param name="nodeTarget">作業対象(インポート情報)</param>
		/// <param name="cancel">取消</param>
		/// <param name="ignoreConfirm">取消の確認（取消確認を再表示させない）</param>
		/// <param name="ignoreUpdate">更新は取り消す（取消の確認の再表示を、更新の取消に反映）</param>
		/// <returns>処理出来る時は<c>true</c></returns>
		private bool PrepareAddImport(TreeNode nodeTarget,
			ref bool cancel, ref bool ignoreConfirm, ref bool ignoreUpdate)
		{
			// The walk climbs while the parent has a parent category and no pending method, adding
			// the highest ancestors first. The first failure stops the climb, and its result is
			// returned.
			bool complete = true;
			ImportTreeData dataTarget = (ImportTreeData)nodeTarget.Tag;

			// 親を登録する（インポート以上の情報のみ）
			if (dataTarget.ParentCategory != TypeCodeNone)
			{
				// 更新チェック先は親のインポート対象データにする
				TreeNode nodeTargetParent = nodeTarget.Parent;
				ImportTreeData dataTargetParent = (ImportTreeData)nodeTargetParent.Tag;

				// 処理中且つ、取消されていない時のみ
				if (dataTargetParent.Method == ImportMethodNone)
				{
					if (!cancel)
					{
						// Recursing before DoAddImport adds the grandparent before the parent.
						complete = PrepareAddImport(nodeTargetParent, ref cancel, ref ignoreConfirm, ref ignoreUpdate);
					}

					// 更新・作成する
					if (complete && !cancel)
					{
						complete = DoAddImport(nodeTargetParent, ref cancel, ref ignoreConfirm, ref ignoreUpdate);
					}
				}
			}

			return complete;
		}

		/// <summary>
		/// インポート処理の追加 実行
		/// </summary>
		/// <param name="nodeTarget">作業対象(インポート情報)</param>
		/// <param name="cancel">取消</param>
		/// <param name="ignoreConfirm">取消の確認（取消確認を再表示させない）</param>
		/// <param name="ignoreUpdate">更新は取り消す（取消の確認の再表示を、更新の取消に反映）</param>
		/// <returns>処理出来る時は<c>true</c></returns>
		private bool DoAddImport(TreeNode nodeTarget,
			ref bool cancel, ref bool ignoreConfirm, ref bool ignoreUpdate)
		{
			// A matching result means update; no match means create under the category's result
			// parent. When no parent can be found, nothing happens and the result stays true.
			bool complete = true;

			// 対応するリザルトを探す
			TreeNode nodeResult = FindNodeResult(nodeTarget);
			if (nodeResult != null)
			{
				// 更新分岐
				bool update = CanUpdate(nodeTarget, nodeResult, ref cancel, ref ignoreConfirm, ref ignoreUpdate);
				// A declined update returns false, so AddImport skips this node's children.
				if (update)
				{
					// 更新処理
					DoAddImportUpdate(nodeTarget, nodeResult);
				}
				else
				{
					// 更新処理無しなら再帰処理を処理対象からはずす
					complete = false;
				}
			}
			else
			{
				// 親が存在しているかどうかで分岐
				TreeNode nodeResultParent = GetParentNodeResult(nodeTarget);
				// A null parent is the case for Network and for an element or field whose parent
				// tag or table has no result node; the item is then skipped without an error.
				if (nodeResultParent != null)
				{
					// 作成不可処理
					bool create = CanCreate(nodeTarget, nodeResultParent);
					if (create)
					{
						// 作成処理
						DoAddImportCreate(nodeTarget, nodeResultParent);
					}
					else
					{
						// 作成不可なら処理終了
						cancel = true;
						// A blocked creation cancels the whole pass, not just this item, because
						// the limit or name error has already been shown.
						complete = false;
					}
				}
			}

			return complete;
		}

		/// <summary>
		/// 更新可
		/// </summary>
		/// <param name="nodeTarget">作業対象(インポート情報)</param>
		/// <param name="nodeResult">レイアウト定義</param>
		/// <param name="cancel">取消</param>
		/// <param name="ignoreConfirm">取消の確認（取消確認を再表示させない）</param>
		/// <param name="ignoreUpdate">更新は取り消す（取消の確認の再表示を、更新の取消に反映）</param>
		/// <returns>更新可<c>true</c>/更新不可<c>false</c></returns>
		private bool CanUpdate(TreeNode nodeTarget, TreeNode nodeResult,
			ref bool cancel, ref bool ignoreConfirm, ref bool ignoreUpdate)
		{
			// Only the first update asks. Yes sets ignoreConfirm, so later updates proceed
			// silently; No also sets ignoreUpdate, so later updates are declined silently.
			// Example: three matches answered No update none and ask once.
			bool update = true;

			// 更新課否
			if (ignoreConfirm)
			{
				if (ignoreUpdate)
				{
					// キャンセルなら更新はしない
					update = false;
				}
				// 更新なら更新する
			}
			else
			{
				// はい｜いいえ
				string text = Messages.ImportControl_ConfirmUpdate;
				// The default button is No (Button2), so Enter alone does not overwrite existing
				// items.
				DialogResult isOk = MessageHelper.ShowConfirm(this, text, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);

				// はいの時のみ更新する
				if (DialogResult.Yes == isOk)
				{
					// はいの処理（以降、問い合わせせず、処理をスルーする）
					ignoreConfirm = true;
				}
				else
				{
					// いいえの処理（以降、問い合わせせず、処理をスルーする）
					ignoreConfirm = true;
					// Setting both flags makes this first No apply to every later match in the
					// same Add.
					ignoreUpdate = true;
					update = false;
				}
			}

			return update;
		}

		/// <summary>
		/// リザルトの親ノードを取得する
		/// </summary>
		/// <param name="nodeTarget">ターゲットノード</param>
		/// <returns>リザルトの親ノード</returns>
		private TreeNode GetParentNodeResult(TreeNode nodeTarget)
		{
			// Top-level categories map to their fixed result group. Elements and fields are
			// created under the result node that matches their target parent, so that parent must
			// already exist in the result tree.
			TreeNode nodeResult = null;

			// 種類に応じて作成場所を探す
			ImportTreeData dataResult = (ImportTreeData)nodeTarget.Tag;
			if (TypeCodeJob == dataResult.Category)
			{
				nodeResult = m_nodeResultJob;
			}
			else if (TypeCodeAccessDevice == dataResult.Category)
			{
				nodeResult = m_nodeResultAccessDevice;
			}
			else if (TypeCodeDeviceTag == dataResult.Category)
			{
				nodeResult = m_nodeResultDeviceTag;
			}
			else if (TypeCodeDeviceTagElement == dataResult.Category)
			{
				// FindNodeResult uses the target parent's key, so this finds the result tag that
				// PrepareAddImport has just updated or created.
				nodeResult = FindNodeResult(nodeTarget.Parent);
			}
			else if (TypeCodeAccessServer == dataResult.Category)
			{
				nodeResult = m_nodeResultAccessServer;
			}
			else if (TypeCodeAccessTable == dataResult.Category || TypeCodeRevAccessTable == dataResult.Category)
			{
				nodeResult = m_nodeResultAccessTable;
			}
			else if (TypeCodeAccessField == dataResult.Category)
			{
				nodeResult = FindNodeResult(nodeTarget.Parent);
			}
			else if (TypeCodeVariableLocal == dataResult.Category)
			{
				nodeResult = m_nodeResultVariableLocal;
			}
			else if (TypeCodeVariableGlobal == dataResult.Category)
			{
				nodeResult = m_nodeResultVariableGlobal;
			}
			else if (TypeCodeDBBuffer == dataResult.Category)
			{
				nodeResult = m_nodeResultDBBuffer;
			}

			return nodeResult;
		}

		/// <summary>
		/// 作成可
		/// </summary>
		/// <param name="nodeTarget">作業対象(インポート情報)</param>
		/// <param name="nodeParent">レイアウト定義親</param>
		/// <returns>作成可<c>true</c>/作成不可<c>false</c></returns>
		private bool CanCreate(TreeNode nodeTarget, TreeNode nodeParent)
		{
			// Categories not listed, such as variables and DB buffer, have no limit here and are
			// always creatable.
			bool create = true;

			// 種類に応じて作成場所を探す
			ImportTreeData dataTarget = (ImportTreeData)nodeTarget.Tag;
			if (TypeCodeJob == dataTarget.Category)
			{
				create = CanCreateJob(nodeParent);
			}
			else if (TypeCodeAccessDevice == dataTarget.Category)
			{
				create = CanCreateAccessDevice(nodeParent);
			}
			else if (TypeCodeDeviceTag == dataTarget.Category)
			{
				create = CanCreateDeviceTag(nodeParent);
			}
			else if (TypeCodeDeviceTagElement == dataTarget.Category)
			{
				create = CanCreateDeviceTagElement(nodeParent);
			}
			else if (TypeCodeAccessServer == dataTarget.Category)
			{
				create = CanCreateAccessServer(nodeParent);
			}
			else if (TypeCodeAccessTable == dataTarget.Category || TypeCodeRevAccessTable == dataTarget.Category)
			{
				create = CanCreateAccessTable(nodeTarget, nodeParent);
			}
			else if (TypeCodeAccessField == dataTarget.Category)
			{
				create = CanCreateAccessField(nodeParent);
			}

			return create;
		}

		/// <summary>
		/// ジョブの作成可能
		/// </summary>
		/// <param name="nodeParent">ジョブ親</param>
		/// <returns>ジョブの作成可能<c>true</c>/ジョブの作成不可能<c>false</c></returns>
		private bool CanCreateJob(TreeNode nodeParent)
		{
			// The count is the number of nodes already under the result group. At 64 the 65th is
			// refused: Count 64 ≥ 64.
			bool canCreate = true;

			// 64件に達したら作成不可
			if (nodeParent.Nodes.Count >= 64)
			{
				string error;

				// ERR20769Jのエラーメッセージ
				error = string.Format(MessageDefine.ERRCODE2DEFMSG[20769], 
					Resources.ImportControl_NodeJob_Text, 64);

				// ERR20769Jのエラーアドオン
				string addLog = MessageHelper.MakeErrorNote(Resources.ImportControl_NodeJob_Text, 64.ToString());
				// The error set is disposed right after the message is shown; only the dialog
				// needs it.
				using (var retSet = MessageHelper.MakeErrorSet(20769ul, 0ul, 0, string.Empty, addLog))
				{
					MessageHelper.ShowError(this, retSet, 13, error);
				}

				canCreate = false;
			}

			return canCreate;
		}

		/// <summary>
		/// アクセス機器の作成可能
		/// </summary>
		/// <param name="nodeParent">アクセス機器親</param>
		/// <returns>アクセス機器の作成可能<c>true</c>/アクセス機器の作成不可能<c>false</c></returns>
		private bool CanCreateAccessDevice(TreeNode nodeParent)
		{
			// Same 64 limit as jobs, counted from the result access-device group.
			bool canCreate = true;

			// 64件に達したら作成不可
			if (nodeParent.Nodes.Count >= 64)
			{
				string error;

				// ERR20769Jのエラーメッセージ
				error = string.Format(MessageDefine.ERRCODE2DEFMSG[20769],
					Resources.ImportControl_NodeAccessDevice_Text, 64);

				// ERR20769Jのエラーアドオン
				string addLog = MessageHelper.MakeErrorNote(Resources.ImportControl_NodeAccessDevice_Text, 64.ToString());
				using (var retSet = MessageHelper.MakeErrorSet(20769ul, 0ul, 0, string.Empty, addLog))
				{
					MessageHelper.ShowError(this, retSet, 13, error);
				}

				canCreate = false;
			}

			return canCreate;
		}

		/// <summary>
		/// デバイスタグの作成可能
		/// </summary>
		/// <param name="nodeParent">デバイスタグ親</param>
		/// <returns>デバイスタグの作成可能<c>true</c>/デバイスタグの作成不可能<c>false</c></returns>
		private bool CanCreateDeviceTag(TreeNode nodeParent)
		{
			// Same 64 limit, counted from the result device-tag group.
			bool canCreate = true;

			// 64件に達したら作成不可
			if (nodeParent.Nodes.Count >= 64)
			{
				string error;

				// ERR20769Jのエラーメッセージ
				error = string.Format(MessageDefine.ERRCODE2DEFMSG[20769],
					Resources.ImportControl_NodeDeviceTag_Text, 64);

				// ERR20769Jのエラーアドオン
				string addLog = MessageHelper.MakeErrorNote(Resources.ImportControl_NodeDeviceTag_Text, 64.ToString());
				using (var retSet = MessageHelper.MakeErrorSet(20769ul, 0ul, 0, string.Empty, addLog))
				{
					MessageHelper.ShowError(this, retSet, 13, error);
				}

				canCreate = false;
			}

			return canCreate;
		}

		/// <summary>
		/// デバイスタグ構成の作成可能
		/// </summary>
		/// <param name="nodeParent">デバイスタグ親</param>
		/// <returns>デバイスタグ構成の作成可能<c>true</c>/デバイスタグ構成の作成不可能<c>false</c></returns>
		private bool CanCreateDeviceTagElement(TreeNode nodeParent)
		{
			bool canCreate = true;
			// The 1024 limit applies only when the parent tag has an ID. A tag created in this
			// session has ID 0, so elements added under it are not counted here.
			ImportTreeData dataTarget = (ImportTreeData)nodeParent.Tag;

			// 1024件に達したら作成不可
			if (dataTarget.ID > 0 && nodeParent.Nodes.Count >= 1024)
			{
				string error;

				// ERR20770Jのエラーメッセージ
				error = string.Format(MessageDefine.ERRCODE2DEFMSG[20770],
					nodeParent.Text, 1024);

				// ERR20770Jのエラーアドオン
				string addLog = MessageHelper.MakeErrorNote(nodeParent.Text, 1024.ToString());
				using (var retSet = MessageHelper.MakeErrorSet(20770ul, 0ul, 0, string.Empty, addLog))
				{
					MessageHelper.ShowError(this, retSet, 13, error);
				}

				canCreate = false;
			}

			return canCreate;
		}

		/// <summary>
		/// アクセスサーバの作成可能
		/// </summary>
		/// <param name="nodeParent">アクセスサーバ親</param>
		/// <returns>アクセスサーバの作成可能<c>true</c>/アクセスサーバの作成不可能<c>false</c></returns>
		private bool CanCreateAccessServer(TreeNode nodeParent)
		{
			// Access servers stop at 16: the 17th is refused.
			bool canCreate = true;

			// 16件に達したら作成不可
			if (nodeParent.Nodes.Count >= 16)
			{
				string error;

				// ERR20769Jのエラーメッセージ
				error = string.Format(MessageDefine.ERRCODE2DEFMSG[20769],
					Resources.ImportControl_NodeAccessServer_Text, 16);

				// ERR20769Jのエラーアドオン
				string addLog = MessageHelper.MakeErrorNote(Resources.ImportControl_NodeAccessServer_Text, 16.ToString());
				using (var retSet = MessageHelper.MakeErrorSet(20769ul, 0ul, 0, string.Empty, addLog))
				{
					MessageHelper.ShowError(this, retSet, 13, error);
				}

				canCreate = false;
			}

			return canCreate;
		}

		/// <summary>
		/// テーブルの作成可能
		/// </summary>
		/// <param name="nodeTarget">テーブルターゲット</param>
		/// <param name="nodeParent">テーブル親</param>
		/// <returns>テーブルの作成可能<c>true</c>/テーブルの作成不可能<c>false</c></returns>
		private bool CanCreateAccessTable(TreeNode nodeTarget, TreeNode nodeParent)
		{
			bool canCreate = true;

			// Any result table with exactly the same Name blocks creation, whichever of the two
			// table categories it has; the name check runs before the count.
			ImportTreeData dataTarget = (ImportTreeData)nodeTarget.Tag;

			// ターゲットが登録されている名前と一致するかを確認
			foreach (TreeNode nodeResult in nodeParent.Nodes)
			{
				ImportTreeData dataResult = (ImportTreeData)nodeResult.Tag;

				string name = dataResult.Name;
				// string.Equals is an ordinal, case-sensitive comparison, so names that differ
				// only in case do not collide.
				if (name.Equals(dataTarget.Name))
				{
					string error = string.Format(MessageDefine.ERRCODE2DEFMSG[20773]);

					using (var retSet = MessageHelper.MakeErrorSet(20773ul, 0ul))
					{
						MessageHelper.ShowError(this, retSet, 13, error);
					}

					canCreate = false;
					break;
				}
			}

			// 64件に達したら作成不可
			if (canCreate && nodeParent.Nodes.Count >= 64)
			{
				string error;

				// ERR20769Jのエラーメッセージ
				error = string.Format(MessageDefine.ERRCODE2DEFMSG[20769],
					Resources.ImportControl_NodeAccessTable_Text, 64);

				// ERR20769Jのエラーアドオン
				string addLog = MessageHelper.MakeErrorNote(Resources.ImportControl_NodeAccessTable_Text, 64.ToString());
				using (var retSet = MessageHelper.MakeErrorSet(20769ul, 0ul, 0, string.Empty, addLog))
				{
					MessageHelper.ShowError(this, retSet, 13, error);
				}

				canCreate = false;
			}

			return canCreate;
		}

		/// <summary>
		/// テーブルフィールドの作成可能
		/// </summary>
		/// <param name="nodeParent">テーブル親</param>
		/// <returns>テーブルフィールドの作成可能<c>true</c>/テーブルフィールドの作成不可能<c>false</c></returns>
		private bool CanCreateAccessField(TreeNode nodeParent)
		{
			bool canCreate = true;

			// The limit depends on the parent table's category: 256 fields for category 14, 1024
			// for any other. Like elements, a parent with ID 0 is not limited.
			ImportTreeData dataTarget = (ImportTreeData)nodeParent.Tag;

			// テーブルの種類に応じて上限を確認する
			if (dataTarget.ID > 0)
			{
				// The parent here is the result table node, so its Category is the result table's
				// own category.
				if (TypeCodeRevAccessTable == dataTarget.Category)
				{
					// 256件に達したら作成不可
					if (nodeParent.Nodes.Count >= 256)
					{
						string error;

						// ERR20772Jのエラーメッセージ
						error = string.Format(MessageDefine.ERRCODE2DEFMSG[20772],
							nodeParent.Text, 256);

						// ERR20772Jのエラーアドオン
						string addLog = MessageHelper.MakeErrorNote(nodeParent.Text, 256.ToString());
						using (var retSet = MessageHelper.MakeErrorSet(20772ul, 0ul, 0, string.Empty, addLog))
						{
							MessageHelper.ShowError(this, retSet, 13, error);
						}

						canCreate = false;
					}
				}
				else
				{
					// 1,024件に達したら作成不可
					if (nodeParent.Nodes.Count >= 1024)
					{
						string error;

						// ERR20771Jのエラーメッセージ
						error = string.Format(MessageDefine.ERRCODE2DEFMSG[20771],
							nodeParent.Text, 1024);

						// ERR20771Jのエラーアドオン
						string addLog = MessageHelper.MakeErrorNote(nodeParent.Text, 1024.ToString());
						using (var retSet = MessageHelper.MakeErrorSet(20771ul, 0ul, 0, string.Empty, addLog))
						{
							MessageHelper.ShowError(this, retSet, 13, error);
						}

						canCreate = false;
					}
				}
			}

			return canCreate;
		}

		/// <summary>
		/// インポート処理の追加・更新実行
		/// </summary>
		/// <param name="nodeTarget">作業対象(インポート情報)</param>
		/// <param name="nodeResult">レイアウト定義</param>
		private void DoAddImportUpdate(TreeNode nodeTarget, TreeNode nodeResult)
		{
			// 変更対象を取得
			ImportTreeData dataTarget = (ImportTreeData)nodeTarget.Tag;
			// The result node keeps its ID and row; only its caption, result IDs and method
			// change, so ViewToData stamps the existing row.
			ImportTreeData dataResult = (ImportTreeData)nodeResult.Tag;

			// ターゲットの情報を更新する（空白の場合は、不変とする。）
			if (string.Empty != dataTarget.Name && !dataTarget.Name.Equals(nodeResult.Text))
			{
				// 名前が変更された場合はノードの名前を更新する
				nodeResult.Text = dataTarget.Name;
			}

			// マージ後のIDや親IDはターゲットの情報を設定する
			dataResult.ResultID = dataTarget.ID;
			// The result data takes the target's ID, parent category and parent ID, which
			// AddResultKey and ViewToDataResultUpdate then use.
			dataResult.ResultParentCategory = dataTarget.ParentCategory;
			dataResult.ResultParentID = dataTarget.ParentID;

			// 操作種別
			dataTarget.Method = ImportMethodUpdate;
			// Marking the target node keeps the next Add from processing it again, because
			// AddImport skips nodes whose method is not ImportMethodNone.
			dataResult.Method = ImportMethodUpdate;

			// 片方向の紐付け
			dataTarget.ImportNode = nodeResult;
			// Each side points at the other, so DoDeleteImport can find the target from a result
			// node, and the highlight code can reach the result from a target.
			dataResult.ImportNode = nodeTarget;

			// 背景色
			nodeTarget.BackColor = BackColorUpdate;
			nodeResult.BackColor = BackColorUpdate;

			// 参照関係に応じてフォント変更
			SetNodeFontResult(nodeResult, dataTarget.ReferenceState);

			// 参照先の数の更新
			AddTargetKey(dataTarget);
			AddResultKey(dataResult);
		}

		/// <summary>
		/// インポート処理の追加・作成実行
		/// </summary>
		/// <param name="nodeTarget">作業対象(インポート情報)</param>
		/// <param name="nodeResultParent">レイアウト定義親</param>
		private void DoAddImportCreate(TreeNode nodeTarget, TreeNode nodeResultParent)
		{
			// 作成する
			ImportTreeData dataTarget = (ImportTreeData)nodeTarget.Tag;
			ImportTreeData dataResultParent = (ImportTreeData)nodeResultParent.Tag;
			// The new result has ID 0 and takes its parent category and ID from the result parent.
			// CanDeleteImportParent and ViewToData rely on that 0 to tell it apart from a loaded
			// item.
			ImportTreeData dataResult = new ImportTreeData()
			{
				Category = dataTarget.Category,
				ID = (ushort)0,
				Name = dataTarget.Name,
				ParentCategory = dataResultParent.Category,
				ParentID = dataResultParent.ID
			};

			// 登録するノードを作成
			TreeNode nodeResult = CreateNode(dataResult);

			// ノードを追加してInsertにして、順序を選択先に合わせる。
			TreeNode nodeTarget2 = FindNodeResultOrder(nodeResultParent);
			// The new node goes right after the end of the leading gapless run of orders, and its
			// order is one past it.
			if (nodeTarget2 != null)
			{
				ImportTreeData dataOrder = (ImportTreeData)nodeTarget2.Tag;
				// Example: orders 1, 2, 4 give the node with order 2, so the new node gets order 3
				// at index 2.
				dataResult.Order = (ushort)(dataOrder.Order + 1);
				nodeResultParent.Nodes.Insert(nodeTarget2.Index + 1, nodeResult);
			}
			else
			{
				dataResult.Order = 1;
				// An empty group, or one whose first order is above 1, gets the new item at the
				// top with order 1.
				nodeResultParent.Nodes.Insert(0, nodeResult);
			}

			// マージ後のIDや親IDはターゲットの情報を設定する
			dataResult.ResultID = dataTarget.ID;
			// As for updates, the target's IDs become the result IDs that AddResultKey and
			// ViewToDataResultCreate use.
			dataResult.ResultParentCategory = dataTarget.ParentCategory;
			dataResult.ResultParentID = dataTarget.ParentID;

			// 操作種別
			dataTarget.Method = ImportMethodCreate;
			dataResult.Method = ImportMethodCreate;

			// 片方向の紐付け
			dataTarget.ImportNode = nodeResult;
			dataResult.ImportNode = nodeTarget;

			// 背景色
			nodeTarget.BackColor = BackColorCreate;
			nodeResult.BackColor = BackColorCreate;

			// 参照関係に応じてフォント変更
			SetNodeFontResult(nodeResult, dataTarget.ReferenceState);

			// 新規分を登録
			AddNodeResultMap(dataResult, nodeResult);

			// 参照先の数の更新
			AddTargetKey(dataTarget);
			AddResultKey(dataResult);
		}

		/// <summary>
		/// インポート処理の追加 リザルトの順序作成ノードを探す
		/// </summary>
		/// <param name="nodeParent">リザルト順序作成用親</param>
		private TreeNode FindNodeResultOrder(TreeNode nodeParent)
		{
			// The scan starts expecting order 1 and stops at the first node whose order is larger
			// than expected. Orders 1, 2, 3 return the third node; an empty list, or a first order
			// of 2, returns null.
			TreeNode nodeResult = null;

			// （順序が連続 ⇒　検索継続、順序が飛んでいる ⇒　検索終了）
			ushort order = 1;
			foreach (TreeNode nodeOrder in nodeParent.Nodes)
			{
				ImportTreeData dataOrder = (ImportTreeData)nodeOrder.Tag;
				// Equal or smaller orders keep the scan going, so repeated orders such as 1, 1, 2
				// still count as one gapless run.
				if (dataOrder.Order > order)
				{
					break;
				}
				nodeResult = nodeOrder;
				order = (ushort)(dataOrder.Order + 1);
			}

			return nodeResult;
		}

		/// <summary>
		/// インポート処理の追加 リザルトを探す
		/// </summary>
		/// <param name="nodeTarget">作業対象(インポート情報)</param>
		private TreeNode FindNodeResult(TreeNode nodeTarget)
		{
			// The lookup uses the target's parent category, the target parent's Tag Name and the
			// target's category, then the name, or the ID string for network and DB buffer. An
			// item matches only if the result tree has the same item under an equally named
			// parent.
			TreeNode nodeResult = null;

			// ターゲットデータを取得する
			ImportTreeData dataTarget = (ImportTreeData)nodeTarget.Tag;

			// ターゲットデータの親データを取得する
			ImportTreeData dataParentTarget = (ImportTreeData)nodeTarget.Parent.Tag;

			// 対応するリザルトを取得する
			Tuple<ushort, string, ushort> key = Tuple.Create(dataTarget.ParentCategory, dataParentTarget.Name, dataTarget.Category);
			// No entry for the key means the result parent has no registered children of this
			// category, so the item is created.
			if (m_nodeResultMap.ContainsKey(key))
			{
				Dictionary<string, TreeNode> exampleNodeMap = m_nodeResultMap[key];

				// ネットワーク・DBバッファは名前ではなくIDで一意性をもたせる
				string exampleKey = dataTarget.Name;
				if (TypeCodeNetwork == dataTarget.Category || TypeCodeDBBuffer == dataTarget.Category)
				{
					exampleKey = dataTarget.ID.ToString();
				}

				// 名前が一致したものが存在するときはノードを返す
				if (exampleNodeMap.ContainsKey(exampleKey))
				{
					nodeResult = exampleNodeMap[exampleKey];
				}
			}

			return nodeResult;
		}

		/// <summary>
		/// インポート処理の削除
		/// </summary>
		/// <param name="nodeResult">レイアウト定義</param>
		/// <param name="deleteChild">子を削除する</param>
		/// <param name="deleteParent">親を削除する</param>
		private void DeleteImport(TreeNode nodeResult, bool deleteChild, bool deleteParent)
		{
			// 指定結果を削除する
			if (nodeResult != null)
			{
				// 子削除
				if (deleteChild)
				{
					// The children are copied first because deleting a created child removes it
					// from nodeResult.Nodes, which would break a foreach over that live
					// collection.
					List<TreeNode> childList = new List<TreeNode>();
					foreach (TreeNode child in nodeResult.Nodes)
					{
						childList.Add(child);
					}
					foreach (TreeNode child in childList)
					{
						// Children pass deleteParent false, so removing emptied parents happens
						// only once, from the top call, after the subtree is gone.
						DeleteImport(child, true, false);
					}
				}

				// 親の場所覚え
				TreeNode nodeResultParent = nodeResult.Parent;

				// 削除
				DoDeleteImport(nodeResult);

				// 親は一緒に更新している場合は、関係なくなっていたら親も削除する
				if (deleteParent && nodeResultParent != null)
				{
					// The walk climbs while each emptied parent qualifies, passing deleteChild
					// false because its remaining children are already handled or must stay.
					if (CanDeleteImportParent(nodeResultParent))
					{
						DeleteImport(nodeResultParent, false, true);
					}
				}
			}
		}

		/// <summary>
		/// インポート処理の削除
		/// </summary>
		/// <param name="nodeResult">レイアウト定義</param>
		private void DoDeleteImport(TreeNode nodeResult)
		{
			// A result node with no pending method is left unchanged, so deleting an untouched
			// project item only affects its children and parents.
			ImportTreeData dataResult = (ImportTreeData)nodeResult.Tag;

			// 更新の場合は元に戻す
			if (dataResult.Method == ImportMethodUpdate)
			{
				// An update is undone on both linked nodes: method, result IDs and link are reset,
				// the caption returns to the result's own Name unless that Name is empty, and
				// colors and fonts are cleared. Reference highlighting is restored on the next
				// selection or check.
				TreeNode nodeTarget = dataResult.ImportNode;
				ImportTreeData dataTarget = (ImportTreeData)nodeTarget.Tag;

				// 参照先の件数を減らしておく
				RemoveTargetKey(dataTarget);
				RemoveResultKey(dataResult);

				// 操作種別
				dataTarget.Method = ImportMethodNone;
				dataTarget.ResultID = (ushort)0;
				dataTarget.ResultParentCategory = TypeCodeNone;
				dataTarget.ResultParentID = (ushort)0;
				dataTarget.ImportNode = null;
				dataResult.Method = ImportMethodNone;
				dataResult.ResultID = (ushort)0;
				dataResult.ResultParentCategory = TypeCodeNone;
				dataResult.ResultParentID = (ushort)0;
				dataResult.ImportNode = null;

				// 名前を元に戻す
				if (string.Empty != dataResult.Name && !dataResult.Name.Equals(nodeResult.Text))
				{
					// 名前が変更された場合はノードの名前を更新する
					nodeResult.Text = dataResult.Name;
				}

				// 背景色
				nodeTarget.BackColor = Color.Empty;
				nodeResult.BackColor = Color.Empty;

				// 参照関係のフォントを戻す(他の変更によって参照先になっているものは、再実行においてフォントを戻す)
				nodeResult.ForeColor = Color.Empty;
				nodeResult.NodeFont = null;
			}
			// 作成の場合は削除
			else if (dataResult.Method == ImportMethodCreate)
			{
				// The target is reset and the created node is unregistered, then removed. The map
				// entry must go first, because RemoveNodeResultMap reads nodeResult.Parent, which
				// is null after removal.
				TreeNode nodeTarget = dataResult.ImportNode;
				ImportTreeData dataTarget = (ImportTreeData)nodeTarget.Tag;

				// 参照先の件数を減らしておく
				RemoveTargetKey(dataTarget);
				RemoveResultKey(dataResult);

				// 操作種別
				dataTarget.Method = ImportMethodNone;
				dataTarget.ResultID = (ushort)0;
				dataTarget.ResultParentCategory = TypeCodeNone;
				dataTarget.ResultParentID = (ushort)0;
				dataTarget.ImportNode = null;

				// 背景色
				nodeTarget.BackColor = Color.Empty;

				// マップ削除
				RemoveNodeResultMap(dataResult, nodeResult);

				// 削除する
				nodeResult.Parent.Nodes.Remove(nodeResult);
			}
		}

		/// <summary>
		/// インポート処理の削除可
		/// </summary>
		/// <param name="nodeResultParent">レイアウト定義親</param>
		/// <returns>削除可<c>true</c>/削除不可<c>false</c></returns>
		private bool CanDeleteImportParent(TreeNode nodeResultParent)
		{
			// Example: a result tag created for an import (ID 0, ResultID set) with no pending
			// children left is deleted. A parent with both IDs 0 is always kept, which stops the
			// upward walk.
			bool delete = true;

			// 既存データでも取込データでもなければ削除不可
			ImportTreeData dataResult = (ImportTreeData)nodeResultParent.Tag;
			if (0 == dataResult.ID && 0 == dataResult.ResultID)
			{
				delete = false;
			}
			// 配下に取込中のものがあれば削除不可
			else
			{
				// One child that still has a pending method keeps the parent, so siblings imported
				// on their own are not removed with it.
				foreach (TreeNode nodeResult in nodeResultParent.Nodes)
				{
					ImportTreeData dataResultChild = (ImportTreeData)nodeResult.Tag;
					if (ImportMethodNone != dataResultChild.Method)
					{
						delete = false;
						break;
					}
				}
			}

			return delete;
		}

		#endregion
	}
}
