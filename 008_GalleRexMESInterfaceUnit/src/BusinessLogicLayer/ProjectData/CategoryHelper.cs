/*
 * Provides the shared base for the per-category project-data helpers. It holds the project data
 * manager, that manager's cache, a data-link helper and an error list, and offers overridable
 * hooks for initialization, ID renumbering, checks, optimization and version conversion. Each hook
 * does nothing by default and reports success. Its protected getters read rows through the
 * manager's accessors and turn them into typed column-data lists. Most getters then drop rows
 * flagged as deleted or whose parent row is missing, and attach each parent object to its child,
 * reusing the cache for a few tables when no ID is given. The check helpers compare the error
 * count before and after their own run, so each returns true only when that run added nothing to
 * m_errorInfo; the last helpers write column data back through an accessor.
 */
#pragma warning disable

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
	internal abstract class CategoryHelper
	{
		#region メンバ

		/// <summary>
		/// Every read in this class goes through an accessor exposed by this manager; the reference
		/// is set once in the constructor and never replaced.
		/// </summary>
		ProjectDataManager	m_projectDataManager;
		/// <summary>
		/// Shared cache for several joined lists. The getters read it only when the matching
		/// per-table IsValid flag is set, and store into it only when IsValidCache is set.
		/// </summary>
		ProjectDataCashe	m_projectDataCashe;
		/// <summary>
		/// Passed to most ColumnsData.GetLists calls so the typed rows are built with this helper.
		/// One instance is created per CategoryHelper in the constructor.
		/// </summary>
		protected DataLinkHelper m_dataLinkHelper;
		/// <summary>
		/// Collects the errors added by the check helpers. The constructor replaces this
		/// initializer value with an instance built from the manager, so every count taken by the
		/// checks is on that replacement.
		/// </summary>
		protected ErrorInfo m_errorInfo = new ErrorInfo();

		#endregion

		/// <summary>
		/// Gives subclasses the manager without exposing the private field, so they cannot swap it
		/// after construction.
		/// </summary>
		protected ProjectDataManager ProjectDataManager{ get{ return m_projectDataManager; } }
		/// <summary>
		/// Exposes the errors gathered by this helper's checks. It is the only public route to
		/// them, because m_errorInfo itself is protected.
		/// </summary>
		public ErrorInfo ErrorInfo{ get{ return m_errorInfo; } }

		#region コンストラクタ

		/// <summary>コンストラクタ</summary>
		/// <remarks>プロジェクトデータマネージャーを生成し、その配下にそれぞれのカテゴリが配置される前提</remarks>
		public CategoryHelper(ProjectDataManager projectDataManager)
		{
			m_projectDataManager = projectDataManager;
			// The cache reference is captured once here. Every getter below therefore uses the
			// cache instance the manager held at construction time.
			m_projectDataCashe = projectDataManager.ProjectDataCashe;
			// One data-link helper per category helper, built from the same manager the getters
			// read from.
			m_dataLinkHelper = new DataLinkHelper(projectDataManager);
			// Replaces the field initializer's ErrorInfo with one built from the manager. All
			// later error counting in this class works on this instance.
			m_errorInfo = new ErrorInfo(projectDataManager);
		}

		#endregion

		/// <summary>
		/// Runs the DataSet overload with a new empty DataSet, so a subclass that overrides only
		/// that overload also handles this call.
		/// </summary>
		public virtual void InitializeData()
		{
			DataSet ds = new DataSet();
			InitializeData(ds);
		}
	
		public virtual void InitializeData(DataSet ds)
		{
			// The default ignores the DataSet; a category that needs initial data overrides this.
			;
		}

		public virtual bool GetChangeIDInfoOrderToID(out List<ChangedIDInfo> changedIDInfos)
		{
			// The default contributes no ID changes. The out list is always a fresh empty list and
			// the result is always true, so a caller merging such lists gets nothing from this
			// category.
			changedIDInfos = new List<ChangedIDInfo>();
			return true;
		}

		/// <summary>各categoryデータの妥当性チェック</summary>
		/// <returns><c>true</c>, データが妥当である場合; そうでない場合, <c>false</c>.</returns>
		public virtual bool CheckData()
		{
			// The default treats the data as valid; only overriding categories perform real
			// checks.
			return true;
		}

		public virtual bool GetDataCountCalcInfo(DataCountCalcInfo dataCountCalcInfos)
		{
			// The default appends nothing to the shared DataCountCalcInfo. An override can use
			// GetDataCountCalcInfoOfColumnsData below to add one entry per row.
			return true;
		}
		

		/// <summary>他データから参照される可能性のあるデータから, CG-Workbench側で変更される予定の情報を抽出して,
		/// 格納できるデータの初期化を行う</summary>
		/// <remarks>線ID再付番, 置き換えIDのユニーク性チェックに使用</remarks>
		public virtual void InitializeReferenceData(List<ReferenceIDInfo> infos)
		{
			// The default leaves the infos list untouched, so this category adds no referenced IDs
			// to it.
			;
		}

		/// <summary>引数に設定されたデータが妥当性チェックを行う</summary>
		/// <param name="targetInfos">妥当性チェックを行ったかどうかを確認するデータの取得元</param>
		public virtual bool CheckValidity(List<ReferenceIDInfo> targetInfos)
		{
			// The default passes. The protected overload that takes a ColumnsData list holds the
			// per-row logic an override can call.
			return true;
		}

		/// <summary>引数に設定されたデータが他データとの整合性チェックを行う</summary>
		/// <param name="targetInfos">他データとの整合性チェックを行ったかどうかを確認するデータの取得元</param>
		public virtual bool CheckRelevance(List<ReferenceIDInfo> targetInfos)
		{
			// The default passes. The protected CheckRelevance overload with a ColumnsData list
			// does the per-row work.
			return true;
		}

		/// <summary>
		/// 使用装置グループに存在しない実行組込み/使用装置グループを
		/// 使用しているデータが存在しないことをチェックする</summary>
		/// <param name="referenceIDInfos">被参照情報</param>
		public virtual bool CheckNotExistData(List<ReferenceIDInfo> referenceIDInfos)
		{
			// The default reports no offending data. CheckNotExistDataOfColumnsData holds the
			// matching logic for an override.
			return true;
		}

		/// <summary>
		/// 存在しない使用装置を使用しているデータが存在しないことをチェックする</summary>
		/// <param name="deviceTagID">使用装置ID</param>
		public virtual bool CheckNotExistUseWriteComponent(ushort deviceTagID)
		{
			// The default passes for every device tag ID, including 0. The two-argument overload
			// below compares the ID against each row's write-selection component references.
			return true;
		}

		/// <summary>
        /// 他データから参照される可能性のあるデータから CG-Workbench 側で変更される予定の情報を抽出して線番号再付与、置き換えIDでのユニーク性チェックを行う</summary>
		/// <remarks>参照しているか分からないデータを変更している恐れがある。</remarks>
		/// <param name="changedIDInfos">変更IDリスト</param>
		/// <returns><c>true</c>, データの変更ができた場合; そうでない場合, <c>false</c>.</returns>
		public virtual bool ChangeID(List<ChangedIDInfo> changedIDInfos)
		{
			// The default changes nothing and reports success. ChangeIDOfColumnsData applies the
			// change list to a category's rows when overridden.
			return true;
		}

		/// <summary>データの最適化を行う。</summary>
		/// <remarks>文字列の後の半角SPACEの除去</remarks>
		public virtual bool OptimaizeData()
		{
			// The default passes without touching data. OptimizeOfColumnsData calls each row's own
			// OptimaizeData for an override.
			return true;
		}
		/// <summary>
        /// データの最適化を行う。 </summary>
		/// <returns><c>true</c>, データの最適化が正常に行えた場合; そうでない場合, <c>false</c>.</returns>
		public virtual bool OptimizeDataCSV()
		{
			// The default succeeds without doing anything.
			return true;
		}

		/// <summary>
		/// データバージョン情報を返す</summary>
		public virtual DataVersion GetDataVersion()
		{
			// Returns a newly constructed DataVersion on each call, with whatever values its
			// constructor sets.
			return new DataVersion();
		}

		/// <summary>プロジェクトデータ内のバージョン情報が現在のプロジェクト情報と一致しているかチェックする。</summary>
		/// <returns>プロジェクト情報が異なる場合，<c>false</c>.</returns>
		public virtual bool CheckCompatibilityAndCorrectData()
		{
			// The default treats the stored data as compatible and makes no corrections.
			return true;
		}

		/// <summary>プロジェクトデータのバージョンをアップグレードする。</summary>
		/// <returns>プロジェクトデータの変換が成功した場合,<c>true</c> 
		///     引数で渡された表示IDでアップグレードする。それ以外の場合,<c>false</c></returns>
		public virtual bool UpGradeProjectDataVersion(string major, string minor)
		{
			// The default ignores both version strings and reports success.
			return true;
		}

		/// <summary>プロジェクトデータのバージョンをダウングレードする。</summary>
		/// <returns>プロジェクトデータの変換が成功した場合,<c>true</c> 
		///     それ以外の場合,<c>false</c></returns>
		public virtual bool DownGradeProjectDataVersion(DataSet ds ,DataVersion version)
		{
			// The default leaves the DataSet unchanged and reports success.
			return true;
		}


		/// <summary>
		/// 引数で渡されたデータが複数コンポーネント定義に存在しないことをチェックする</summary>
		/// <param name="targetDatas">CheckDuplicateWriteComponentで使用</param>
		/// <returns><c>true</c>, 重複が無い場合; そうでない場合, <c>false</c>.</returns>
		public virtual bool CheckDuplicateWriteComponent(List<ColumnsData> targetDatas)
		{
			// The default reports no duplicates. The two-list overload below does the actual
			// comparison.
			return true;
		}

		/// <summary>
		/// Builds a standalone ErrorInfo, separate from m_errorInfo, for one reference. Each
		/// supported reference kind is tested in its own if rather than else-if, so an object
		/// matching several of the types would get several entries. For each kind the referenced
		/// row is fetched again by its IDs and the first result is used. An empty lookup makes the
		/// [0] index throw, so the referenced row must exist and be undeleted when this runs.
		/// </summary>
		public ErrorInfo CreateGroupErrorInfo(ReferenceIDInfo referenceIDInfo, int errorCode)
		{
			ErrorInfo errorInfo = new ErrorInfo();
			if (referenceIDInfo is CompornentsReferenceIDInfo)
			{
				CompornentsReferenceIDInfo refInfo = (CompornentsReferenceIDInfo)referenceIDInfo;
				// The component is looked up by the device tag and component IDs carried in the
				// reference.
				ColumnsData column = GetCompornentsValidData(refInfo.DeviceTagID, refInfo.ComponentID)[0];
				errorInfo.Add(errorCode, column, String.Empty, referenceIDInfo);
			}
			if (referenceIDInfo is FieldsReferenceIDInfo)
			{
				FieldsReferenceIDInfo refInfo = (FieldsReferenceIDInfo)referenceIDInfo;
				// The field is looked up by the table and field IDs carried in the reference.
				ColumnsData column = GetFieldsValidData(refInfo.TableID, refInfo.FieldID)[0];
				errorInfo.Add(errorCode, column, String.Empty, referenceIDInfo);
			}
			if (referenceIDInfo is GlobalVariablesReferenceIDInfo)
			{
				GlobalVariablesReferenceIDInfo refInfo = (GlobalVariablesReferenceIDInfo)referenceIDInfo;
				// Global and local variable lookups pass their ID. Those getters use the whole
				// cache only when no ID is given.
				ColumnsData column = GetGlobalVariablesValidData(refInfo.GlobalVariableID)[0];
				errorInfo.Add(errorCode, column, String.Empty, referenceIDInfo);
			}
			if (referenceIDInfo is LocalVariablesReferenceIDInfo)
			{
				LocalVariablesReferenceIDInfo refInfo = (LocalVariablesReferenceIDInfo)referenceIDInfo;
				// The local variable is looked up by its ID in the same way as the global variable
				// above.
				ColumnsData column = GetLocalVariablesValidData(refInfo.LocalVariableID)[0];
				errorInfo.Add(errorCode, column, String.Empty, referenceIDInfo);
			}
			// A reference of none of the four kinds returns an ErrorInfo with no entries added
			// here.
			return errorInfo;
		}
		#region 重複チェック

		/// <summary>
		/// 名称が同じになるデータが存在しないかのチェックを行います。
		/// </summary>
		/// <param name="checkedData">整合性を未チェックのデータ</param>
		protected bool CheckDuplicateNameData(List<ColumnsData> checkedData)
		{
			// Groups the rows by UniqueName, using the default equality of that property's type.
			// Each group holds every row sharing one name.
			var hoge = from h in checkedData group h by h.UniqueName;

            // Takes a snapshot so that only errors added by this call decide the result. Errors
            // left by earlier checks do not make this check fail.
            int beforErrorCount = m_errorInfo.Count();
			foreach (var item in hoge)
			{
				// Every member of a duplicated group is reported, not only the later ones. For
				// example, names A, B, A give two 9585 errors, one per A row, and the method
				// returns false. Names A, B, C add nothing and return true.
				if (item.Count() > 1)
				{
					foreach (ColumnsData data in item)
					{
						// Each error is tied to the row and to the column that holds its unique
						// name.
						m_errorInfo.Add(9585, data, data.UniqueNameColumnsName);
					}
				}
			}
			return  beforErrorCount == m_errorInfo.Count();
		}
		#endregion

		#region データ取得

		#region ProjectCategory
		#region Devices
		/// <summary>
		/// 論理デバイス情報を取得する。
		/// </summary>
		/// <param name="deviceID">取得対象の論理デバイス(DeviceID)</param>
		/// <returns>有効値な論理デバイス情報のリスト</returns>
		protected List<DevicesColumnsData> GetDevicesValidData(UInt16 deviceID = 0)
		{

			// Every call reads the accessor again, because this getter has no cache path. The ID
			// is passed through unchanged.
			DataTable table       = m_projectDataManager.DevicesAccessor.GetDataByKey(deviceID);

			// GetLists turns the table rows into typed objects. The query below keeps only those
			// with DeleteFlg equal to 0.
			List<DevicesColumnsData> lists = DevicesColumnsData.GetLists(table);

			IEnumerable<DevicesColumnsData> query
			=from dev in lists
			 where dev.DeleteFlg == 0
			 select dev;

			// ToList runs the deferred query once and returns a new list.
			return query.ToList<DevicesColumnsData>();
		}
		#endregion
		
		#region DeviceTags
		/// <summary>
		/// 装置タグ情報を取得する。
		/// </summary>
		/// <param name="deviceTagID">取得対象の装置タグ情報(DeviceTagID)</param>
		/// <returns>有効値な装置タグ情報のリスト</returns>
		protected List<DeviceTagsColumnsData> GetDeviceTagsValidData(UInt16 deviceTagID = 0)
		{

			// Same read-then-filter shape as GetDevicesValidData: no cache, and rows with a
			// nonzero DeleteFlg are dropped.
			DataTable table       = m_projectDataManager.DeviceTagsAccessor.GetDataByKey(deviceTagID);

			List<DeviceTagsColumnsData> lists = DeviceTagsColumnsData.GetLists(table);

			IEnumerable<DeviceTagsColumnsData> query
			=from tag in lists
			 where tag.DeleteFlg == 0
			 select tag;

			return query.ToList<DeviceTagsColumnsData>();
		}
		#endregion
		
		#region Compornets
		/// <summary>
		/// コンポーネント情報を取得する。
		/// </summary>
		/// <param name="deviceTagID">取得対象の装置タグ情報(DeviceTagID)</param>
		/// <param name="componentID">取得対象のコンポーネントID(ComponentID)</param>
		/// <returns>有効値なコンポーネント情報のリスト</returns>
		protected List<CompornentsColumnsData> GetCompornentsValidData(UInt16 deviceTagID = 0, UInt16 componentID = 0)
		{
			// The cache path depends only on deviceTagID. With 0 and a valid component cache, the
			// stored list is returned as is, skipping the accessor and both joins. A nonzero
			// deviceTagID always rebuilds the list from the tables.
			if (deviceTagID == 0 && m_projectDataCashe.IsValidComponents)
			{
				return m_projectDataCashe.Components;
			}

			// Devices are read for all IDs, while tags are narrowed to the requested tag. The
			// inner tag join below therefore limits the result to that tag.
			List<DevicesColumnsData>	deviceList = GetDevicesValidData();
			List<DeviceTagsColumnsData>	tagList    = GetDeviceTagsValidData(deviceTagID);
			DataTable					table      = m_projectDataManager.CompornentsAccessor.GetDataByKey(deviceTagID, componentID);

			List<CompornentsColumnsData> cmp_lists = CompornentsColumnsData.GetLists(table);
			// A single placeholder device per call. Every component without a matching undeleted
			// device gets this same instance as its DevicesData.
			DevicesColumnsData nullData = new DevicesColumnsData();

			// The tag join is inner, so a component whose tag is deleted or outside tagList is
			// dropped. The device join is a left join through DefaultIfEmpty, so a component
			// without a device is kept. For example, a component with TagId 3 and DeviceId 9,
			// where tag 3 exists and device 9 is deleted, is kept with nullData.
			var query
			=from cmp in cmp_lists
			 join tag in tagList on cmp.TagId equals tag.TagId
			 join dev in deviceList on cmp.DeviceId equals dev.DeviceId into devdef
			 from dev in devdef.DefaultIfEmpty(nullData)
			 where cmp.DeleteFlg == 0
			 select new {cmp, tag, dev};

			List<CompornentsColumnsData> Components = new List<CompornentsColumnsData>();
			CompornentsColumnsData cmpData;
			foreach (var cmp in query)
			{
				// Links the matched tag and device onto the component object before it is
				// collected.
				cmpData = cmp.cmp;
				cmpData.DeviceTagsData = cmp.tag;
				cmpData.DevicesData = cmp.dev;
				Components.Add(cmpData);
			}
			// Only a full read with deviceTagID 0 is stored, and only when the cache as a whole is
			// enabled. The per-table IsValidComponents flag checked above plays no part in this
			// write.
			if (deviceTagID == 0 && m_projectDataCashe.IsValidCache)
			{
				m_projectDataCashe.Components = Components;
			}
			return Components;
		}
		#endregion
		
		#region Servers
		/// <summary>
		/// サーバ情報を取得する。
		/// </summary>
		/// <param name="serverID">取得対象のサーバID</param>
		/// <returns>有効値なサーバ情報のリスト</returns>
		protected List<ServersColumnsData> GetServersValidData(UInt16 serverID = 0)
		{
			DataTable table       = m_projectDataManager.ServersAccessor.GetDataByKey(serverID);

			// Servers are built with the data-link helper, unlike devices and tags.
			List<ServersColumnsData> lists = ServersColumnsData.GetLists(table, m_dataLinkHelper);

			IEnumerable<ServersColumnsData> query
			=from srv in lists
			 where srv.DeleteFlg == 0
			 select srv;

			return query.ToList<ServersColumnsData>();
		}

		/// <summary>サーバ情報の全データを取得する。</summary>
		/// <param name="serverID">取得対象のサーバID</param>
		/// <returns>サーバ情報のリスト</returns>
		protected List<ServersColumnsData> GetServersData(UInt16 serverID = 0)
		{
			// Unlike GetServersValidData, no DeleteFlg filter is applied, so deleted servers are
			// included.
			DataTable table       = m_projectDataManager.ServersAccessor.GetDataByKey(serverID);

			return ServersColumnsData.GetLists(table, m_dataLinkHelper);
		}
		#endregion
		
		#region AccessTables
		/// <summary>
		/// アクセステーブル情報を取得する。
		/// </summary>
		/// <param name="tableID">取得対象のアクセステーブルID</param>
		/// <returns>有効値なアクセステーブル情報のリスト</returns>
		protected List<AccessTablesColumnsData> GetAccessTablesValidData(UInt16 tableID = 0)
		{
			// Servers are always read in full and filtered to undeleted ones, whatever tableID is
			// given.
			List<ServersColumnsData>	serverList = GetServersValidData();
			DataTable					table      = m_projectDataManager.AccessTablesAccessor.GetDataByKey(tableID);

			List<AccessTablesColumnsData> tbl_list = AccessTablesColumnsData.GetLists(table, m_dataLinkHelper);
			// A shared placeholder for every table whose server is missing or deleted.
			ServersColumnsData nullData = new ServersColumnsData();

			// The left join on ServerId keeps every undeleted table. A table whose server is
			// deleted or absent is still returned, with nullData as its ServersData; only the
			// table's own DeleteFlg removes it.
			var query
			=from tbl in tbl_list
			 join svr in serverList on tbl.ServerId equals svr.ServerId into svrdef
			 from svr in svrdef.DefaultIfEmpty(nullData)
			 where tbl.DeleteFlg == 0
			 select new {tbl, svr};

			List<AccessTablesColumnsData> AccessTables = new List<AccessTablesColumnsData>();
			AccessTablesColumnsData tblData;
			foreach (var tbl in query)
			{
				tblData = tbl.tbl;
				// Attaches the matched server, or the placeholder, to the table object.
				tblData.ServersData = tbl.svr;
				AccessTables.Add(tblData);
			}
			return AccessTables;
		}

		/// <summary>アクセステーブル情報の全データを取得する。</summary>
		/// <param name="tableID">取得対象のアクセステーブルID</param>
		/// <returns>アクセステーブル情報のリスト</returns>
		protected List<AccessTablesColumnsData> GetAccessTablesData(UInt16 tableID = 0)
		{
			// In this variant servers include deleted ones and the tables below are not filtered.
			// Only the join shape and the placeholder rule stay the same as in the valid variant.
			List<ServersColumnsData>	serverList = GetServersData();
			DataTable					table      = m_projectDataManager.AccessTablesAccessor.GetDataByKey(tableID);

			List<AccessTablesColumnsData> tbl_list = AccessTablesColumnsData.GetLists(table, m_dataLinkHelper);
			ServersColumnsData nullData = new ServersColumnsData();

			var query
			=from tbl in tbl_list
			 join svr in serverList on tbl.ServerId equals svr.ServerId into svrdef
			 from svr in svrdef.DefaultIfEmpty(nullData)
			 select new {tbl, svr};

			List<AccessTablesColumnsData> AccessTables = new List<AccessTablesColumnsData>();
			AccessTablesColumnsData tblData;
			foreach (var tbl in query)
			{
				tblData = tbl.tbl;
				tblData.ServersData = tbl.svr;
				AccessTables.Add(tblData);
			}
			return AccessTables;
		}
		#endregion
		
		#region Fields
		/// <summary>
		/// フィールド情報を取得する。
		/// </summary>
		/// <param name="tableID">取得対象のアクセステーブルID</param>
		/// <param name="fieldID">取得対象のフィールドID</param>
		/// <returns>有効値なフィールド情報のリスト</returns>
		protected List<FieldsColumnsData> GetFieldsValidData(UInt16 tableID = 0, UInt16 fieldID = 0)
		{
			// Takes the cache path only when tableID is 0 and the field cache is valid; fieldID is
			// not part of the condition.
			if (m_projectDataCashe.IsValidFields && tableID == 0)
			{
				return m_projectDataCashe.Fields;
			}

			// Access tables are narrowed to tableID and to undeleted rows with
			// undeleted-or-placeholder servers. The inner join below drops fields whose table is
			// deleted or absent, unlike the left join used for servers.
			List<AccessTablesColumnsData>	tableList  = GetAccessTablesValidData(tableID);
			DataTable						table      = m_projectDataManager.FieldsAccessor.GetDataByKey(tableID, fieldID);

			List<FieldsColumnsData> column_list = FieldsColumnsData.GetLists(table, m_dataLinkHelper);
			var query
			=from fld in column_list
			 join tbl in tableList on fld.TableId equals tbl.TableId
			 where fld.DeleteFlg == 0
			 select new {fld, tbl};

			List<FieldsColumnsData> Fields = new List<FieldsColumnsData>();
			FieldsColumnsData fldData;
			foreach (var fld in query)
			{
				fldData = fld.fld;
				// Each field keeps a link to its access table, which in turn carries its server.
				fldData.AccessTablesData = fld.tbl;
				Fields.Add(fldData);
			}
			// Stored only for full reads. As with components, the write checks IsValidCache while
			// the read checks IsValidFields.
			if (m_projectDataCashe.IsValidCache && tableID == 0)
			{
				m_projectDataCashe.Fields = Fields;
			}
			return Fields;
		}
		#endregion
		#endregion
		#region OperationCategory

		#region Jobs
		/// <summary>
		/// ジョブ情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <returns>有効値なジョブ情報のリスト</returns>
		protected List<JobsColumnsData> GetJobsValidData(UInt16 jobID = 0)
		{
			// Undeleted jobs only. This list is the parent filter for notices, trigger conditions,
			// actions and operations below.
			DataTable table = m_projectDataManager.JobsAccessor.GetDataByKey(jobID);

			List<JobsColumnsData> lists = JobsColumnsData.GetLists(table, m_dataLinkHelper);
			IEnumerable<JobsColumnsData> query
			=from job in lists
			 where job.DeleteFlg == 0
			 select job;

			return query.ToList<JobsColumnsData>();
		}

		/// <summary>
		/// ジョブ情報の全データを取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <returns>ジョブ情報のリスト</returns>
		protected List<JobsColumnsData> GetJobsData(UInt16 jobID = 0)
		{
			// Returns all jobs, including those with a nonzero DeleteFlg.
			DataTable table       = m_projectDataManager.JobsAccessor.GetDataByKey(jobID);
			return JobsColumnsData.GetLists(table, m_dataLinkHelper);
		}
		#endregion
		
		#region JobNotices
		/// <summary>
		/// 通知情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="noticeCode">取得対象の通知コード</param>
		/// <returns>有効値な通知情報のリスト</returns>
		protected List<JobsNoticeDataColumnsData> GetJobsNoticeValidData(UInt16 jobID = 0, UInt16 noticeCode = 0)
		{
			// Jobs are narrowed to jobID and undeleted. The accessor's third key argument is
			// always 0 here.
			List<JobsColumnsData>	jobList  = GetJobsValidData(jobID);
			DataTable				table    = m_projectDataManager.JobsNoticeDataAccessor.GetDataByKey(jobID, noticeCode, 0);
			List<JobsNoticeDataColumnsData>  jobsNotice_list = JobsNoticeDataColumnsData.GetLists(table, m_dataLinkHelper);

            // Notices carry no DeleteFlg filter of their own. A notice survives only if its job is
            // undeleted and matches the jobID narrowing.
            var query
            = from ntc in jobsNotice_list
              join job in jobList on ntc.JobId equals job.JobId
              select new { ntc, job };

			List<JobsNoticeDataColumnsData> JobsNotices = new List<JobsNoticeDataColumnsData>();
			JobsNoticeDataColumnsData ntcData;
			foreach (var ntc in query)
			{
				ntcData = ntc.ntc;
				// Each notice keeps a link to its parent job.
				ntcData.JobsData = ntc.job;
				JobsNotices.Add(ntcData);
			}
			return JobsNotices;
		}
		#endregion
		
		#region TriggerConditions
		/// <summary>
		/// トリガー条件情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="conditionID">取得対象の実行条件ID</param>
		/// <returns>有効値なトリガー条件情報のリスト</returns>
		protected List<TriggerConditionsColumnsData> GetTriggerConditionsValidData(UInt16 jobID = 0, UInt16 conditionID = 0)
		{
			// Jobs are narrowed by jobID, while conditions are narrowed by both IDs in the
			// accessor.
			List<JobsColumnsData>				jobList    = GetJobsValidData(jobID);
			DataTable							table      = m_projectDataManager.TriggerConditionsAccessor.GetDataByKey(jobID, conditionID);
			List<TriggerConditionsColumnsData>  conditions = TriggerConditionsColumnsData.GetLists(table, m_dataLinkHelper);

			// Conditions must be undeleted and belong to an undeleted job; the inner join drops
			// the rest.
			var query
			=from con in conditions
			 join job in jobList on con.JobId equals job.JobId
			 where con.DeleteFlg == 0
			 select new {con, job};

			List<TriggerConditionsColumnsData> TriggerConditions = new List<TriggerConditionsColumnsData>();
			TriggerConditionsColumnsData conData;
			foreach (var con in query)
			{
				conData = con.con;
				conData.JobsData = con.job;
				TriggerConditions.Add(conData);
			}
			return TriggerConditions;
		}
		#endregion

		#region TriggerMonitor
		/// <summary>
		/// 定時実行（デバイス監視）トリガー情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="conditionID">取得対象の実行条件ID</param>
		/// <returns>有効値なトリガー情報のリスト</returns>
		protected List<TriggerMonitorColumnsData> GetTriggerMonitorValidData(UInt16 jobID = 0, UInt16 conditionID = 0)
		{
			// Every trigger getter below starts from the valid conditions. A trigger whose
			// condition or job is deleted is therefore dropped by the join.
			List<TriggerConditionsColumnsData>	conditionList	= GetTriggerConditionsValidData(jobID, conditionID);
			DataTable							table			= m_projectDataManager.TriggerMonitorAccessor.GetDataByKey(jobID, conditionID);
			List<TriggerMonitorColumnsData>		triggers		= TriggerMonitorColumnsData.GetLists(table, m_dataLinkHelper);

			// Composite key join on (JobId, ConditionId). Both anonymous types name their members
			// id0 and id1, so the compiler builds one type whose equality compares both values;
			// differing names or member types would not compile. For example, monitor (5, 2)
			// matches condition (5, 2) but not (5, 3).
			var query
			=from mon in triggers
			 join con in conditionList on new{ id0 = mon.JobId, id1 = mon.ConditionId } equals new{ id0 = con.JobId, id1 = con.ConditionId }
			 select new {mon, con};

			List<TriggerMonitorColumnsData> monitors = new List<TriggerMonitorColumnsData>();
			TriggerMonitorColumnsData monData;
			foreach (var mon in query)
			{
				monData = mon.mon;
				// The monitor keeps its condition, and through it the condition's job.
				monData.TriggerConditionsData = mon.con;
				monitors.Add(monData);
			}
			return monitors;
		}
		#endregion
		
		#region TriggerValueChange
		/// <summary>
		/// 変化点監視トリガー情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="conditionID">取得対象の実行条件ID</param>
		/// <returns>有効値なトリガー情報のリスト</returns>
		protected List<TriggerValueChangeColumnsData> GetTriggerValueChangeValidData(UInt16 jobID = 0, UInt16 conditionID = 0)
		{
			List<TriggerConditionsColumnsData>	conditionList	= GetTriggerConditionsValidData(jobID, conditionID);
			DataTable							table			= m_projectDataManager.TriggerValueChangeAccessor.GetDataByKey(jobID, conditionID);
			List<TriggerValueChangeColumnsData>	triggers		= TriggerValueChangeColumnsData.GetLists(table, m_dataLinkHelper);

			// Same (JobId, ConditionId) pairing as the monitor getter. Value-change rows have no
			// DeleteFlg check of their own.
			var query
			=from chg in triggers
			 join con in conditionList on new{ id0 = chg.JobId, id1 = chg.ConditionId } equals new{ id0 = con.JobId, id1 = con.ConditionId }
			 select new {chg, con};

			List<TriggerValueChangeColumnsData> changes = new List<TriggerValueChangeColumnsData>();
			TriggerValueChangeColumnsData chgData;
			foreach (var chg in query)
			{
				chgData = chg.chg;
				chgData.TriggerConditionsData = chg.con;
				changes.Add(chgData);
			}
			return changes;
		}
		#endregion
		
		#region TriggerHandshake
		/// <summary>
		/// ハンドシェイクトリガー情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="conditionID">取得対象の実行条件ID</param>
		/// <returns>有効値なトリガー情報のリスト</returns>
		protected List<TriggerHandshakeColumnsData> GetTriggerHandshakeValidData(UInt16 jobID = 0, UInt16 conditionID = 0)
		{
			// Handshake triggers are cached like components. The stored list is returned only when
			// jobID is 0; conditionID is not tested.
			if (jobID == 0 && m_projectDataCashe.IsValidTriggerHandshake)
			{
				return m_projectDataCashe.TriggerHandshake;
			}

			List<TriggerConditionsColumnsData>	conditionList	= GetTriggerConditionsValidData(jobID, conditionID);
			DataTable							table			= m_projectDataManager.TriggerHandshakeAccessor.GetDataByKey(jobID, conditionID);
			List<TriggerHandshakeColumnsData>	triggers		= TriggerHandshakeColumnsData.GetLists(table, m_dataLinkHelper);

			var query
			=from hnd in triggers
			 join con in conditionList on new{ id0 = hnd.JobId, id1 = hnd.ConditionId } equals new{ id0 = con.JobId, id1 = con.ConditionId }
			 select new {hnd, con};

			List<TriggerHandshakeColumnsData> handshakes = new List<TriggerHandshakeColumnsData>();
			TriggerHandshakeColumnsData hndData;
			foreach (var hnd in query)
			{
				hndData = hnd.hnd;
				hndData.TriggerConditionsData = hnd.con;
				handshakes.Add(hndData);
			}
			// A full read replaces the cached handshake list when the cache is enabled,
			// independent of the IsValidTriggerHandshake flag read above.
			if (jobID == 0 && m_projectDataCashe.IsValidCache)
			{
				m_projectDataCashe.TriggerHandshake = handshakes;
			}
			return handshakes;
		}
		#endregion
		
		#region TriggerAppoint
		/// <summary>
		/// 指定時刻トリガー情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="conditionID">取得対象の実行条件ID</param>
		/// <returns>有効値なトリガー情報のリスト</returns>
		protected List<TriggerAppointColumnsData> GetTriggerAppointValidData(UInt16 jobID = 0, UInt16 conditionID = 0)
		{
			List<TriggerConditionsColumnsData>	conditionList	= GetTriggerConditionsValidData(jobID, conditionID);
			DataTable							table			= m_projectDataManager.TriggerAppointAccessor.GetDataByKey(jobID, conditionID);
			// Appoint rows are built without the data-link helper, unlike monitor, value-change
			// and handshake rows.
			List<TriggerAppointColumnsData>		triggers		= TriggerAppointColumnsData.GetLists(table);

			var query
			=from app in triggers
			 join con in conditionList on new{ id0 = app.JobId, id1 = app.ConditionId } equals new{ id0 = con.JobId, id1 = con.ConditionId }
			 select new {app, con};

			List<TriggerAppointColumnsData> appoints = new List<TriggerAppointColumnsData>();
			TriggerAppointColumnsData appData;
			foreach (var app in query)
			{
				appData = app.app;
				appData.TriggerConditionsData = app.con;
				appoints.Add(appData);
			}
			return appoints;
		}
		#endregion
		
		#region TriggerCycle
		/// <summary>
		/// 周期実行トリガー情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="conditionID">取得対象の実行条件ID</param>
		/// <returns>有効値なトリガー情報のリスト</returns>
		protected List<TriggerCycleColumnsData> GetTriggerCycleValidData(UInt16 jobID = 0, UInt16 conditionID = 0)
		{
			List<TriggerConditionsColumnsData>	conditionList	= GetTriggerConditionsValidData(jobID, conditionID);
			DataTable							table			= m_projectDataManager.TriggerCycleAccessor.GetDataByKey(jobID, conditionID);
			// Cycle rows, like appoint rows, are built without the data-link helper, then paired
			// with their condition by the same two-key join.
			List<TriggerCycleColumnsData>		triggers		= TriggerCycleColumnsData.GetLists(table);

			var query
			=from cyc in triggers
			 join con in conditionList on new{ id0 = cyc.JobId, id1 = cyc.ConditionId } equals new{ id0 = con.JobId, id1 = con.ConditionId }
			 select new {cyc, con};

			List<TriggerCycleColumnsData> cycles = new List<TriggerCycleColumnsData>();
			TriggerCycleColumnsData cycData;
			foreach (var cyc in query)
			{
				cycData = cyc.cyc;
				cycData.TriggerConditionsData = cyc.con;
				cycles.Add(cycData);
			}
			return cycles;
		}
		#endregion
		
		#region TriggerUnit
		/// <summary>
		/// 単位実行トリガー情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="conditionID">取得対象の実行条件ID</param>
		/// <returns>有効値なトリガー情報のリスト</returns>
		protected List<TriggerUnitColumnsData> GetTriggerUnitValidData(UInt16 jobID = 0, UInt16 conditionID = 0)
		{
			List<TriggerConditionsColumnsData>	conditionList	= GetTriggerConditionsValidData(jobID, conditionID);
			DataTable							table			= m_projectDataManager.TriggerUnitAccessor.GetDataByKey(jobID, conditionID);
			// Unit rows follow the same pattern as cycle rows: no data-link helper and a two-key
			// join to valid conditions.
			List<TriggerUnitColumnsData>	triggers		= TriggerUnitColumnsData.GetLists(table);

			var query
			=from uni in triggers
			 join con in conditionList on new{ id0 = uni.JobId, id1 = uni.ConditionId } equals new{ id0 = con.JobId, id1 = con.ConditionId }
			 select new {uni, con};

			List<TriggerUnitColumnsData> unites = new List<TriggerUnitColumnsData>();
			TriggerUnitColumnsData uniData;
			foreach (var uni in query)
			{
				uniData = uni.uni;
				uniData.TriggerConditionsData = uni.con;
				unites.Add(uniData);
			}
			return unites;
		}
		#endregion
		
		#region Actions
		/// <summary>
		/// 実行情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="routinTypeCode">取得対象の種別コード</param>
		/// <param name="actiondID">取得対象の実行ID</param>
		/// <returns>有効値な実行情報のリスト</returns>
		protected List<ActionsColumnsData> GetActionsValidData(UInt16 jobID = 0, UInt16 routinTypeCode = 0, UInt16 actiondID = 0)
		{
			// Actions are narrowed by all three keys in the accessor, then required to be
			// undeleted and to belong to an undeleted job.
			List<JobsColumnsData>	jobList	= GetJobsValidData(jobID);
			DataTable				table   = m_projectDataManager.ActionsAccessor.GetDataByKey(jobID, routinTypeCode, actiondID);
			List<ActionsColumnsData> action_list	= ActionsColumnsData.GetLists(table);

			var query
			=from act in action_list
			 join job in jobList on act.JobId equals job.JobId
			 where act.DeleteFlg == 0
			 select new {act, job};

			List<ActionsColumnsData> Actions = new List<ActionsColumnsData>();
			ActionsColumnsData actData;
			foreach (var act in query)
			{
				actData = act.act;
				actData.JobsData = act.job;
				Actions.Add(actData);
			}
			return Actions;
		}

		/// <summary>
		/// 実行情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="routinTypeCode">取得対象の種別コード</param>
		/// <param name="actiondID">取得対象の実行ID</param>
		/// <returns>実行情報のリスト</returns>
		protected List<ActionsColumnsData> GetActionsData(UInt16 jobID = 0, UInt16 routinTypeCode = 0, UInt16 actiondID = 0)
		{
			// The job list here comes from GetJobsValidData. Actions of deleted jobs are therefore
			// still excluded, and only the actions' own DeleteFlg is ignored.
			List<JobsColumnsData>	jobList	= GetJobsValidData(jobID);
			DataTable				table   = m_projectDataManager.ActionsAccessor.GetDataByKey(jobID, routinTypeCode, actiondID);
			List<ActionsColumnsData> action_list	= ActionsColumnsData.GetLists(table);

			var query
			=from act in action_list
			 join job in jobList on act.JobId equals job.JobId
			 select new {act, job};

			List<ActionsColumnsData> Actions = new List<ActionsColumnsData>();
			ActionsColumnsData actData;
			foreach (var act in query)
			{
				actData = act.act;
				actData.JobsData = act.job;
				Actions.Add(actData);
			}
			return Actions;
		}
		#endregion
		
		#region DbCommunications
		/// <summary>
		/// データベース通信情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="routinTypeCode">取得対象の種別コード</param>
		/// <param name="actiondID">取得対象の実行ID</param>
		/// <returns>有効値なデータベース通信情報のリスト</returns>
		protected List<DbCommunicationsColumnsData> GetDbCommunicationsValidData(UInt16 jobID = 0, UInt16 routinTypeCode = 0, UInt16 actiondID = 0)
		{
			// Access tables are read for all IDs; the communication's TableId selects one in the
			// left join below.
			List<AccessTablesColumnsData>	 accessTablesList     = GetAccessTablesValidData();
			List<ActionsColumnsData>         actionList           = GetActionsValidData(jobID, routinTypeCode, actiondID);
			List<JobsColumnsData>			 jobList			  = GetJobsValidData(jobID);
			DataTable						 table				  = m_projectDataManager.DbCommunicationsAccessor.GetDataByKey(jobID, routinTypeCode, actiondID);
			List<DbCommunicationsColumnsData> dbCommunications	  = DbCommunicationsColumnsData.GetLists(table, m_dataLinkHelper);

			// A single placeholder shared by every communication without a matching undeleted
			// access table.
			AccessTablesColumnsData nullData = new AccessTablesColumnsData();

			// Three joins apply. The (JobId, RoutineTypeCode, ActionId) triple must match an
			// undeleted action, JobId must match an undeleted job, and TableId optionally matches
			// an undeleted table. Communications have no DeleteFlg check here and drop out only
			// through the joins. A communication whose table is deleted keeps nullData as
			// AccessTableData.
			var query
			=from com in dbCommunications
			 join act in actionList on new{ id0 = com.JobId, id1 = com.RoutineTypeCode, id2 = com.ActionId } equals new{ id0 = act.JobId, id1 = act.RoutineTypeCode, id2 = act.ActionId }
			 join job in jobList on com.JobId equals job.JobId
			 join tbl in accessTablesList on com.TableId equals tbl.TableId into tbldef
			 from tbl in tbldef.DefaultIfEmpty(nullData)
			 select new {com, act, job, tbl};

			List<DbCommunicationsColumnsData> DbCommunications = new List<DbCommunicationsColumnsData>();
			DbCommunicationsColumnsData comData;
			foreach (var com in query)
			{
				comData = com.com;
				// The job, the action and the table (or the placeholder) are all linked onto the
				// communication object.
				comData.JobsData = com.job;
				comData.ActionsData = com.act;
				comData.AccessTableData = com.tbl;
				DbCommunications.Add(comData);
			}
			return DbCommunications;
		}

		/// <summary>
		/// 全データベース通信情報を取得する
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="routinTypeCode">取得対象の種別コード</param>
		/// <param name="actiondID">取得対象の実行ID</param>
		/// <returns>全データベース通信情報のリスト</returns>
		protected List<DbCommunicationsColumnsData> GetDbCommunicationsData(UInt16 jobID = 0, UInt16 routinTypeCode = 0, UInt16 actiondID = 0)
		{
			// This variant uses the unfiltered table and job getters. Its actions come from
			// GetActionsData, which still requires undeleted jobs.
			List<AccessTablesColumnsData>	 accessTablesList     = GetAccessTablesData();
			List<ActionsColumnsData>         actionList           = GetActionsData(jobID, routinTypeCode, actiondID);
			List<JobsColumnsData>			 jobList			  = GetJobsData(jobID);
			DataTable						 table				  = m_projectDataManager.DbCommunicationsAccessor.GetDataByKey(jobID, routinTypeCode, actiondID);
			List<DbCommunicationsColumnsData> dbCommunications	  = DbCommunicationsColumnsData.GetLists(table, m_dataLinkHelper);

			AccessTablesColumnsData nullData = new AccessTablesColumnsData();

			var query
			=from com in dbCommunications
			 join act in actionList on new{ id0 = com.JobId, id1 = com.RoutineTypeCode, id2 = com.ActionId } equals new{ id0 = act.JobId, id1 = act.RoutineTypeCode, id2 = act.ActionId }
			 join job in jobList on com.JobId equals job.JobId
			 join tbl in accessTablesList on com.TableId equals tbl.TableId into tbldef
			 from tbl in tbldef.DefaultIfEmpty(nullData)
			 select new {com, act, job, tbl};

			List<DbCommunicationsColumnsData> DbCommunications = new List<DbCommunicationsColumnsData>();
			DbCommunicationsColumnsData comData;
			foreach (var com in query)
			{
				comData = com.com;
				comData.JobsData = com.job;
				comData.ActionsData = com.act;
				comData.AccessTableData = com.tbl;
				DbCommunications.Add(comData);
			}
			return DbCommunications;
		}
		#endregion
		
		#region DbNoticeData
		/// <summary>
		/// データベース通信用通知情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="routinTypeCode">取得対象の種別コード</param>
		/// <param name="actiondID">取得対象の実行ID</param>
		/// <param name="dbNoticeCode">取得対象のデータベース通知用通知コード</param>
		/// <returns>有効値なデータベース通信用通知情報のリスト</returns>
		protected List<DbNoticeDataColumnsData> GetDbNoticeValidData(UInt16 jobID = 0, UInt16 routinTypeCode = 0, UInt16 actiondID = 0, UInt16 dbNoticeCode = 0)
		{
			// Communications are narrowed by the three IDs and must pass the joins of
			// GetDbCommunicationsValidData.
			List<DbCommunicationsColumnsData>	dbCommunicationList   = GetDbCommunicationsValidData(jobID, routinTypeCode, actiondID);
			DataTable							table				  = m_projectDataManager.DbNoticeDataAccessor.GetDataByKey(jobID, routinTypeCode, actiondID, dbNoticeCode, 0);
			List<DbNoticeDataColumnsData>		dbNoticeList		  = DbNoticeDataColumnsData.GetLists(table, m_dataLinkHelper);

			// Notices attach to a communication through the three-part key. A notice whose
			// communication was filtered out above is dropped, and notices have no DeleteFlg check
			// of their own.
			var query
			=from ntc in dbNoticeList
			 join com in dbCommunicationList on new{ id0 = ntc.JobId, id1 = ntc.RoutineTypeCode, id2 = ntc.ActionId } equals new{ id0 = com.JobId, id1 = com.RoutineTypeCode, id2 = com.ActionId }
			 select new {ntc, com};

			List<DbNoticeDataColumnsData> DbNotices = new List<DbNoticeDataColumnsData>();
			DbNoticeDataColumnsData ntcData;
			foreach (var ntc in query)
			{
				ntcData = ntc.ntc;
				ntcData.DbCommunicationsData = ntc.com;
				DbNotices.Add(ntcData);
			}
			return DbNotices;
		}

		/// <summary>
		/// 全データベース通信用通知情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="routinTypeCode">取得対象の種別コード</param>
		/// <param name="actiondID">取得対象の実行ID</param>
		/// <param name="dbNoticeCode">取得対象のデータベース通知用通知コード</param>
		/// <returns>全データベース通信用通知情報のリスト</returns>
		protected List<DbNoticeDataColumnsData> GetDbNoticeData(UInt16 jobID = 0, UInt16 routinTypeCode = 0, UInt16 actiondID = 0, UInt16 dbNoticeCode = 0)
		{
			// This variant builds on GetDbCommunicationsData, so the only filtering that remains
			// is that the action's job must be undeleted.
			List<DbCommunicationsColumnsData>	dbCommunicationList   = GetDbCommunicationsData(jobID, routinTypeCode, actiondID);
			DataTable							table				  = m_projectDataManager.DbNoticeDataAccessor.GetDataByKey(jobID, routinTypeCode, actiondID, dbNoticeCode, 0);
			List<DbNoticeDataColumnsData>		dbNoticeList		  = DbNoticeDataColumnsData.GetLists(table, m_dataLinkHelper);

			var query
			=from ntc in dbNoticeList
			 join com in dbCommunicationList on new{ id0 = ntc.JobId, id1 = ntc.RoutineTypeCode, id2 = ntc.ActionId } equals new{ id0 = com.JobId, id1 = com.RoutineTypeCode, id2 = com.ActionId }
			 select new {ntc, com};

			List<DbNoticeDataColumnsData> DbNotices = new List<DbNoticeDataColumnsData>();
			DbNoticeDataColumnsData ntcData;
			foreach (var ntc in query)
			{
				ntcData = ntc.ntc;
				ntcData.DbCommunicationsData = ntc.com;
				DbNotices.Add(ntcData);
			}
			return DbNotices;
		}
		#endregion
		
		#region Allocations
		/// <summary>
		/// 分配情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="routinTypeCode">取得対象の種別コード</param>
		/// <param name="actiondID">取得対象の実行ID</param>
		/// <returns>有効値な分配情報のリスト</returns>
		protected List<AllocationsColumnsData> GetAllocationsValidData(UInt16 jobID = 0, UInt16 routinTypeCode = 0, UInt16 actiondID = 0, UInt16 allocateID = 0)
		{
			// The allocation cache path is keyed on jobID alone; routinTypeCode, actiondID and
			// allocateID do not affect it.
			if (m_projectDataCashe.IsValidAllocation && jobID == 0)
			{
				return m_projectDataCashe.Allocation;
			}

			List<DbCommunicationsColumnsData>	dbComList  = GetDbCommunicationsValidData(jobID, routinTypeCode, actiondID);
			DataTable							table      = m_projectDataManager.AllocationsAccessor.GetDataByKey(jobID, routinTypeCode, actiondID, allocateID);

			List<AllocationsColumnsData>		alloList   = AllocationsColumnsData.GetLists(table, m_dataLinkHelper);
			// Undeleted allocations are kept only when their communication's CommunicationTypeCode
			// is not 4. For example, a communication with code 1 keeps its allocations, while one
			// with code 4 loses all of them.
			var query
			=from alc in alloList
			 join com in dbComList on new{ id0 = alc.JobId, id1 = alc.RoutineTypeCode, id2 = alc.ActionId } equals new{ id0 = com.JobId, id1 = com.RoutineTypeCode, id2 = com.ActionId }
			 where alc.DeleteFlg == 0 && com.CommunicationTypeCode != 4
			 select new {alc, com};

			List<AllocationsColumnsData> Allocations = new List<AllocationsColumnsData>();
			AllocationsColumnsData dbData;
			foreach (var alc in query)
			{
				dbData = alc.alc;
				dbData.DbCommunicationsData = alc.com;
				Allocations.Add(dbData);
			}
			// A full read is stored when the cache is enabled, independent of the
			// IsValidAllocation flag read above.
			if (m_projectDataCashe.IsValidCache && jobID == 0)
			{
				m_projectDataCashe.Allocation = Allocations;
			}
			return Allocations;
		}

		protected List<AllocationsColumnsData> GetAllocationsData(UInt16 jobID = 0, UInt16 routinTypeCode = 0, UInt16 actiondID = 0, UInt16 allocateID = 0)
		{
			// No deletion or type-code filter applies; the communications come from
			// GetDbCommunicationsData.
			List<DbCommunicationsColumnsData>	dbComList  = GetDbCommunicationsData(jobID, routinTypeCode, actiondID);
			DataTable							table      = m_projectDataManager.AllocationsAccessor.GetDataByKey(jobID, routinTypeCode, actiondID, allocateID);
			List<AllocationsColumnsData>		alloList   = AllocationsColumnsData.GetLists(table, m_dataLinkHelper);
			var query
			=from alc in alloList
			 join com in dbComList on new{ id0 = alc.JobId, id1 = alc.RoutineTypeCode, id2 = alc.ActionId } equals new{ id0 = com.JobId, id1 = com.RoutineTypeCode, id2 = com.ActionId }
			 select new {alc, com};

			List<AllocationsColumnsData> Allocations = new List<AllocationsColumnsData>();
			AllocationsColumnsData dbData;
			foreach (var alc in query)
			{
				dbData = alc.alc;
				dbData.DbCommunicationsData = alc.com;
				Allocations.Add(dbData);
			}
			return Allocations;
		}
		#endregion
		
		#region WhereConditions
		/// <summary>
		/// SELECT文条件情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="routinTypeCode">取得対象の種別コード</param>
		/// <param name="actiondID">取得対象の実行ID</param>
		/// <returns>有効値なSELECT文条件情報のリスト</returns>
		protected List<WhereConditionsColumnsData> GetWhereConditionsValidData(UInt16 jobID = 0, UInt16 routinTypeCode = 0, UInt16 actiondID = 0)
		{
			List<DbCommunicationsColumnsData>	dbComList  = GetDbCommunicationsValidData(jobID, routinTypeCode, actiondID);
			// The accessor's fourth key argument is always 0 here, so only the first three IDs are
			// passed through.
			DataTable							table      = m_projectDataManager.WhereConditionsAccessor.GetDataByKey(jobID, routinTypeCode, actiondID, 0);

			List<WhereConditionsColumnsData>	wheList   = WhereConditionsColumnsData.GetLists(table, m_dataLinkHelper);
			// Undeleted where-conditions are kept only for communications with type code 1, 3, 4
			// or 5. Any other code, for example 2, drops them.
			var query
			=from whr in wheList
			 join com in dbComList on new{ id0 = whr.JobId, id1 = whr.RoutineTypeCode, id2 = whr.ActionId } equals new{ id0 = com.JobId, id1 = com.RoutineTypeCode, id2 = com.ActionId }
			 where whr.DeleteFlg == 0 && (com.CommunicationTypeCode == 1 ||
			                              com.CommunicationTypeCode == 5 ||
			                              com.CommunicationTypeCode == 4 ||
			                              com.CommunicationTypeCode == 3)
			 select new {whr, com};

			List<WhereConditionsColumnsData> WhereConditions = new List<WhereConditionsColumnsData>();
			WhereConditionsColumnsData whrData;
			foreach (var whr in query)
			{
				whrData = whr.whr;
				whrData.DbCommunicationsData = whr.com;
				WhereConditions.Add(whrData);
			}
			return WhereConditions;
		}

		/// <summary>
		/// 全SELECT文条件情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="routinTypeCode">取得対象の種別コード</param>
		/// <param name="actiondID">取得対象の実行ID</param>
		/// <returns>全SELECT文条件情報のリスト</returns>
		protected List<WhereConditionsColumnsData> GetWhereConditionsData(UInt16 jobID = 0, UInt16 routinTypeCode = 0, UInt16 actiondID = 0)
		{
			List<DbCommunicationsColumnsData>	dbComList  = GetDbCommunicationsData(jobID, routinTypeCode, actiondID);
			DataTable							table      = m_projectDataManager.WhereConditionsAccessor.GetDataByKey(jobID, routinTypeCode, actiondID, 0);

			List<WhereConditionsColumnsData>	wheList   = WhereConditionsColumnsData.GetLists(table, m_dataLinkHelper);
			// The all-data variant keeps every row whose communication matches the three-part key,
			// with no type-code or deletion filter.
			var query
			=from whr in wheList
			 join com in dbComList on new{ id0 = whr.JobId, id1 = whr.RoutineTypeCode, id2 = whr.ActionId } equals new{ id0 = com.JobId, id1 = com.RoutineTypeCode, id2 = com.ActionId }
			 select new {whr, com};

			List<WhereConditionsColumnsData> WhereConditions = new List<WhereConditionsColumnsData>();
			WhereConditionsColumnsData whrData;
			foreach (var whr in query)
			{
				whrData = whr.whr;
				whrData.DbCommunicationsData = whr.com;
				WhereConditions.Add(whrData);
			}
			return WhereConditions;
		}
		#endregion
		
		#region OrderByConditions
		/// <summary>
		/// SELECT文ソート条件情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="routinTypeCode">取得対象の種別コード</param>
		/// <param name="actiondID">取得対象の実行ID</param>
		/// <returns>有効値なSELECT文ソート条件情報のリスト</returns>
		protected List<OrderByConditionsColumnsData> GetOrderByConditionsValidData(UInt16 jobID = 0, UInt16 routinTypeCode = 0, UInt16 actiondID = 0)
		{
			List<DbCommunicationsColumnsData>	 dbComList  = GetDbCommunicationsValidData(jobID, routinTypeCode, actiondID);
			// The accessor's fourth key argument is always 0, as in the where-condition getters.
			DataTable							 table      = m_projectDataManager.OrderByConditionsAccessor.GetDataByKey(jobID, routinTypeCode, actiondID, 0);
			
			List<OrderByConditionsColumnsData>	 orderList  = OrderByConditionsColumnsData.GetLists(table, m_dataLinkHelper);
			// Order-by rows need an undeleted row and a communication type code of 1 or 5. This is
			// a narrower set than the where-condition getter accepts; for example, code 3 keeps
			// where-conditions but drops order-by rows.
			var query
			=from odr in orderList
			 join com in dbComList on new{ id0 = odr.JobId, id1 = odr.RoutineTypeCode, id2 = odr.ActionId } equals new{ id0 = com.JobId, id1 = com.RoutineTypeCode, id2 = com.ActionId }
			 where odr.DeleteFlg == 0 && (com.CommunicationTypeCode == 1 ||
			                              com.CommunicationTypeCode == 5)
			 select new {odr, com};

			List<OrderByConditionsColumnsData> OrderByConditions = new List<OrderByConditionsColumnsData>();
			OrderByConditionsColumnsData odrData;
			foreach (var odr in query)
			{
				odrData = odr.odr;
				odrData.DbCommunicationsData = odr.com;
				OrderByConditions.Add(odrData);
			}
			return OrderByConditions;
		}

		/// <summary>
		/// 全SELECT文ソート条件情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="routinTypeCode">取得対象の種別コード</param>
		/// <param name="actiondID">取得対象の実行ID</param>
		/// <returns>全SELECT文ソート条件情報のリスト</returns>
		protected List<OrderByConditionsColumnsData> GetOrderByConditionsData(UInt16 jobID = 0, UInt16 routinTypeCode = 0, UInt16 actiondID = 0)
		{
			List<DbCommunicationsColumnsData>	 dbComList = GetDbCommunicationsData(jobID, routinTypeCode, actiondID);
			DataTable							 table     = m_projectDataManager.OrderByConditionsAccessor.GetDataByKey(jobID, routinTypeCode, actiondID, 0);
			List<OrderByConditionsColumnsData>	 orderList = OrderByConditionsColumnsData.GetLists(table, m_dataLinkHelper);
			// Like the all-data where-condition getter, this keeps every order-by row whose
			// communication matches, with no type-code or deletion filter.
			var query
			=from odr in orderList
			 join com in dbComList on new{ id0 = odr.JobId, id1 = odr.RoutineTypeCode, id2 = odr.ActionId } equals new{ id0 = com.JobId, id1 = com.RoutineTypeCode, id2 = com.ActionId }
			 select new {odr, com};

			List<OrderByConditionsColumnsData> OrderByConditions = new List<OrderByConditionsColumnsData>();
			OrderByConditionsColumnsData odrData;
			foreach (var odr in query)
			{
				odrData = odr.odr;
				odrData.DbCommunicationsData = odr.com;
				OrderByConditions.Add(odrData);
			}
			return OrderByConditions;
		}
		#endregion
		
		#region ExternalCommunications
		/// <summary>
		/// 外部通信情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="routinTypeCode">取得対象の種別コード</param>
		/// <param name="actiondID">取得対象の実行ID</param>
		/// <returns>有効値な外部通信情報のリスト</returns>
		protected List<ExternalCommunicationsColumnsData> GetExternalCommunicationsValidData(UInt16 jobID = 0, UInt16 routinTypeCode = 0, UInt16 actiondID = 0)
		{
			// Servers are read in full; the communication's ServerId selects one in the left join
			// below.
			List<ServersColumnsData>	     serverList			  = GetServersValidData();
			List<ActionsColumnsData>         actionList           = GetActionsValidData(jobID, routinTypeCode, actiondID);
			List<JobsColumnsData>			 jobList			  = GetJobsValidData(jobID);
			DataTable						 table				  = m_projectDataManager.ExternalCommunicationsAccessor.GetDataByKey(jobID, routinTypeCode, actiondID);

			List<ExternalCommunicationsColumnsData> externalComList = ExternalCommunicationsColumnsData.GetLists(table, m_dataLinkHelper);

			ServersColumnsData nullData = new ServersColumnsData();
			// Uses the same three-part action join and job join as the database communications,
			// with a left join to servers. Unlike those, the communication's own DeleteFlg is
			// checked here.
			var query
			=from com in externalComList
			 join act in actionList on new{ id0 = com.JobId, id1 = com.RoutineTypeCode, id2 = com.ActionId } equals new{ id0 = act.JobId, id1 = act.RoutineTypeCode, id2 = act.ActionId }
			 join job in jobList on com.JobId equals job.JobId
			 join svr in serverList on com.ServerId equals svr.ServerId into svrdef
			 from svr in svrdef.DefaultIfEmpty(nullData)
			 where com.DeleteFlg == 0
			 select new {com, act, job, svr};

			List<ExternalCommunicationsColumnsData> ExternalCommunications = new List<ExternalCommunicationsColumnsData>();
			ExternalCommunicationsColumnsData comData;
			foreach (var com in query)
			{
				comData = com.com;
				comData.JobsData = com.job;
				comData.ActionsData = com.act;
				// A communication without a matching undeleted server gets the shared placeholder
				// server.
				comData.ServerData = com.svr;
				ExternalCommunications.Add(comData);
			}
			return ExternalCommunications;
		}
		#endregion
		
		#region ExternalNoticeData
		/// <summary>
		/// 外部通信用通知情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="routinTypeCode">取得対象の種別コード</param>
		/// <param name="actiondID">取得対象の実行ID</param>
		/// <param name="externalNoticeCode">取得対象の外部通知用通知コード</param>
		/// <returns>有効値な外部通信用通知情報のリスト</returns>
		protected List<ExternalNoticeDataColumnsData> GetExternalNoticeValidData(UInt16 jobID = 0, UInt16 routinTypeCode = 0, UInt16 actiondID = 0, UInt16 externalNoticeCode = 0)
		{
			List<ExternalCommunicationsColumnsData>	externalcommunicationList	= GetExternalCommunicationsValidData(jobID, routinTypeCode, actiondID);
			DataTable									table					= m_projectDataManager.ExternalNoticeDataAccessor.GetDataByKey(jobID, routinTypeCode, actiondID, externalNoticeCode, 0);
			List<ExternalNoticeDataColumnsData>			ExternalNoticeList		= ExternalNoticeDataColumnsData.GetLists(table, m_dataLinkHelper);

			// External notices attach through the three-part key to communications that passed the
			// filters above. A notice has no deletion check of its own.
			var query
			=from ntc in ExternalNoticeList
			 join com in externalcommunicationList on new{ id0 = ntc.JobId, id1 = ntc.RoutineTypeCode, id2 = ntc.ActionId } equals new{ id0 = com.JobId, id1 = com.RoutineTypeCode, id2 = com.ActionId }
			 select new {ntc, com};

			List<ExternalNoticeDataColumnsData> ExternalNoticeDatas = new List<ExternalNoticeDataColumnsData>();
			ExternalNoticeDataColumnsData ntcData;
			foreach (var ntc in query)
			{
				ntcData = ntc.ntc;
				ntcData.ExternalCommunicationsData = ntc.com;
				ExternalNoticeDatas.Add(ntcData);
			}
			return ExternalNoticeDatas;
		}
		#endregion
		
		#region Operations
		/// <summary>
		/// 演算情報を取得する。
		/// </summary>
		/// <param name="jobID">取得対象のジョブID</param>
		/// <param name="routinTypeCode">取得対象の種別コード</param>
		/// <param name="actiondID">取得対象の実行ID</param>
		/// <param name="operationID">取得対象の演算詳細情報ID</param>
		/// <returns>有効値な演算情報のリスト</returns>
		protected List<OperationsColumnsData> GetOperationsValidData(UInt16 jobID = 0, UInt16 routinTypeCode = 0, UInt16 actiondID = 0, UInt16 operationID = 0)
		{
			List<ActionsColumnsData>	actionList    = GetActionsValidData(jobID, routinTypeCode, actiondID);
			List<JobsColumnsData>		jobList       = GetJobsValidData(jobID);
			DataTable					table         = m_projectDataManager.OperationsAccessor.GetDataByKey(jobID, routinTypeCode, actiondID, operationID);

			List<OperationsColumnsData> columnList    = OperationsColumnsData.GetLists(table, m_dataLinkHelper);

			// Operations need an undeleted row, a matching undeleted action on the three-part key,
			// and an undeleted job.
			var query
			=from ope in columnList
			 join act in actionList on new{ id0 = ope.JobId, id1 = ope.RoutineTypeCode, id2 = ope.ActionId } equals new{ id0 = act.JobId, id1 = act.RoutineTypeCode, id2 = act.ActionId }
			 join job in jobList on ope.JobId equals job.JobId
			 where ope.DeleteFlg == 0
			 select new {ope, act, job};

			List<OperationsColumnsData> Operations = new List<OperationsColumnsData>();
			OperationsColumnsData opeData;
			foreach (var ope in query)
			{
				opeData = ope.ope;
				// Both parents are linked onto each operation: the job directly, and the action
				// matched by the triple.
				opeData.JobsData = ope.job;
				opeData.ActionsData = ope.act;
				Operations.Add(opeData);
			}
			return Operations;
		}
		#endregion
		#endregion

		#region SettingsCategory

		#region NetworkChannels
		/// <summary>
		/// 通信チャンネル情報を取得する。
		/// </summary>
		/// <param name="channelID">取得対象の通信チャンネルID</param>
		/// <returns>通信チャンネル情報のリスト</returns>
		protected List<NetworkChannelsColumnsData> GetNetworkChannelsValidData(UInt16 channelID = 0)
		{
			DataTable table = m_projectDataManager.NetworkChannelsAccessor.GetDataByKey(channelID);

			List<NetworkChannelsColumnsData> lists = NetworkChannelsColumnsData.GetLists(table);

			// Channels get no filter: the query selects every row returned by the accessor, so the
			// result holds the same rows as the GetLists output.
			IEnumerable<NetworkChannelsColumnsData> query
			=from chn in lists
			 select chn;

			return query.ToList<NetworkChannelsColumnsData>();
		}
		#endregion

		#region LocalVariables
		/// <summary>
		/// ローカル変数情報を取得する。
		/// </summary>
		/// <param name="localVariableID">取得対象の変数コードとなるID</param>
		/// <returns>有効値な変数情報のリスト</returns>
		protected List<LocalVariablesColumnsData> GetLocalVariablesValidData(UInt16 localVariableID = 0)
		{
			// When the cache is valid and no ID is given, the full cached list is returned.
			if (localVariableID == 0 && m_projectDataCashe.IsValidLocalVariables)
			{
				return m_projectDataCashe.LocalVariables;
			}

			// Reaches the accessor when an ID is given or when the local-variable cache is not
			// valid.
			DataTable table = m_projectDataManager.LocalVariablesAccessor.GetDataByKey(localVariableID);

			List<LocalVariablesColumnsData> lists = LocalVariablesColumnsData.GetLists(table);
			IEnumerable<LocalVariablesColumnsData> query
			=from loc in lists
			 where loc.DeleteFlg == 0
			 select loc;

			// The query is deferred, so each ToList call runs it again. The cached list and the
			// returned list are therefore two separate List objects built from the same rows, and
			// adding or removing items in one leaves the other unchanged.
			if (localVariableID == 0 && m_projectDataCashe.IsValidCache)
			{
				m_projectDataCashe.LocalVariables = query.ToList<LocalVariablesColumnsData>();
			}

			return query.ToList<LocalVariablesColumnsData>();
		}
		#endregion
		
		#region GlobalVariables
		/// <summary>
		/// グローバル変数情報を取得する。
		/// </summary>
		/// <param name="globalVariableID">取得対象の置き換えコードID</param>
		/// <returns>有効値な変数情報のリスト</returns>
		protected List<GlobalVariablesColumnsData> GetGlobalVariablesValidData(UInt16 globalVariableID = 0)
		{
			// When the cache is valid and no ID is given, the full cached list is returned.
			if (globalVariableID == 0 && m_projectDataCashe.IsValidGlobalVariables)
			{
				return m_projectDataCashe.GlobalVariables;
			}

			DataTable table = m_projectDataManager.GlobalVariablesAccessor.GetDataByKey(globalVariableID);

			List<GlobalVariablesColumnsData> lists = GlobalVariablesColumnsData.GetLists(table);
			IEnumerable<GlobalVariablesColumnsData> query
			=from glo in lists
			 where glo.DeleteFlg == 0
			 select glo;

			// Same caching rules as local variables: the cache is read on ID 0 with a valid flag
			// and written on ID 0 with IsValidCache. The stored and returned lists are separate
			// List objects.
			if (globalVariableID == 0 && m_projectDataCashe.IsValidCache)
			{
				m_projectDataCashe.GlobalVariables = query.ToList<GlobalVariablesColumnsData>();
			}

			return query.ToList<GlobalVariablesColumnsData>();
		}
		#endregion

		#region SystemVariables
		/// <summary>
		/// システム変数情報を取得する。
		/// </summary>
		/// <param name="SystemVariableID">取得対象の置き換えコードID</param>
		/// <returns>有効値な変数情報のリスト</returns>
		protected List<SystemVariablesColumnsData> GetSystemVariablesValidData(UInt16 SystemVariableID = 0)
		{
			// When the cache is valid and no ID is given, the full cached list is returned.
			if (SystemVariableID == 0 && m_projectDataCashe.IsValidSystemVariables)
			{
				return m_projectDataCashe.SystemVariables;
			}

			DataTable table = m_projectDataManager.SystemVariableAccessor.GetDataByKey(SystemVariableID);

			List<SystemVariablesColumnsData> lists = SystemVariablesColumnsData.GetLists(table);
			IEnumerable<SystemVariablesColumnsData> query
			=from sys in lists
			 where sys.DeleteFlg == 0
			 select sys;

			// As with the other variable getters, a full read fills the cache while a read by ID
			// leaves it untouched.
			if (SystemVariableID == 0 && m_projectDataCashe.IsValidCache)
			{
				m_projectDataCashe.SystemVariables = query.ToList<SystemVariablesColumnsData>();
			}

			return query.ToList<SystemVariablesColumnsData>();
		}
		#endregion
		#endregion
		
		#region DbBuffersCategory

		#region DbBuffers
		/// <summary>
		/// DBバッファ情報を取得する。
		/// </summary>
		/// <param name="dbBufferID">取得対象のDBバッファID</param>
		/// <returns>有効値なDBバッファ情報のリスト</returns>
		protected List<DbBuffersColumnsData> GetDbBuffersValidData(UInt16 dbBufferID = 0)
		{
			DataTable table       = m_projectDataManager.DbBuffersAccessor.GetDataByKey(dbBufferID);

			List<DbBuffersColumnsData> lists = DbBuffersColumnsData.GetLists(table);
			// Buffers use DbBufferFlg instead of DeleteFlg. A row counts as valid when the flag is
			// nonzero, the reverse of the deletion flags above, where 0 means kept.
			IEnumerable<DbBuffersColumnsData> query
			=from buf in lists
			 where buf.DbBufferFlg != 0
			 select buf;

			return query.ToList<DbBuffersColumnsData>();
		}

		/// <summary>
		/// 全DBバッファ情報を取得する。
		/// </summary>
		/// <param name="dbBufferID">取得対象のDBバッファID</param>
		/// <returns>全DBバッファ情報のリスト</returns>
		protected List<DbBuffersColumnsData> GetDbBuffersData(UInt16 dbBufferID = 0)
		{
			DataTable table       = m_projectDataManager.DbBuffersAccessor.GetDataByKey(dbBufferID);
			// Returns every buffer row, whatever its DbBufferFlg.
			return DbBuffersColumnsData.GetLists(table);
		}
		#endregion
		#region DbBuffersRequiest
		/// <summary>
		/// DBバッファ要求データを取得する。
		/// </summary>
		/// <param name="dbBufferID">取得対象のDBバッファ要求データ ID</param>
		/// <returns>有効値なDBバッファ要求データのリスト</returns>
		protected List<DbBuffersRequiestColumnsData> GetDbBuffersRequestValidData(UInt16 dbBufferID = 0)
		{
			// Requests survive only if their buffer has a nonzero DbBufferFlg and matches
			// dbBufferID; the request rows themselves are not filtered.
			List<DbBuffersColumnsData>	bufferList  = GetDbBuffersValidData(dbBufferID);
			DataTable					table       = m_projectDataManager.DbBuffersRequiestAccessor.GetDataByKey(dbBufferID);

			List<DbBuffersRequiestColumnsData>  requiest_list = DbBuffersRequiestColumnsData.GetLists(table, m_dataLinkHelper);

			var query
			=from req in requiest_list
			 join buf in bufferList on req.DbBufferId equals buf.DbBufferId
			 select new {req, buf};

			List<DbBuffersRequiestColumnsData> Requiests = new List<DbBuffersRequiestColumnsData>();
			DbBuffersRequiestColumnsData reqData;
			foreach (var req in query)
			{
				reqData = req.req;
				reqData.DbBuffersData = req.buf;
				Requiests.Add(reqData);
			}
			return Requiests;
		}

		/// <summary>
		/// 全DBバッファ要求データを取得する。
		/// </summary>
		/// <param name="dbBufferID">取得対象のDBバッファ要求データ ID</param>
		/// <returns>DBバッファ要求データのリスト</returns>
		protected List<DbBuffersRequiestColumnsData> GetDbBuffersRequestData(UInt16 dbBufferID = 0)
		{
			// Here the buffer list is unfiltered, so a request is dropped only when no buffer row
			// with its DbBufferId exists.
			List<DbBuffersColumnsData>	bufferList  = GetDbBuffersData(dbBufferID);
			DataTable					table       = m_projectDataManager.DbBuffersRequiestAccessor.GetDataByKey(dbBufferID);

			List<DbBuffersRequiestColumnsData>  requiest_list = DbBuffersRequiestColumnsData.GetLists(table, m_dataLinkHelper);

			var query
			=from req in requiest_list
			 join buf in bufferList on req.DbBufferId equals buf.DbBufferId
			 select new {req, buf};

			List<DbBuffersRequiestColumnsData> Requiests = new List<DbBuffersRequiestColumnsData>();
			DbBuffersRequiestColumnsData reqData;
			foreach (var req in query)
			{
				reqData = req.req;
				reqData.DbBuffersData = req.buf;
				Requiests.Add(reqData);
			}
			return Requiests;
		}
		#endregion
		#region DbBuffersNotice
		/// <summary>
		/// DBバッファ通知を取得する。
		/// </summary>
		/// <param name="dbBufferID">取得対象のDBバッファ通知 ID</param>
		/// <returns>有効値なDBバッファ通知のリスト</returns>
		protected List<DbBuffersNoticeColumnsData> GetDbBuffersNoticeValidData(UInt16 dbBufferID = 0)
		{
			// Notices follow the request pattern: inner join to buffers with a nonzero
			// DbBufferFlg, with no filter on the notice rows.
			List<DbBuffersColumnsData>	bufferList  = GetDbBuffersValidData(dbBufferID);
			DataTable					table       = m_projectDataManager.DbBuffersNoticeAccessor.GetDataByKey(dbBufferID);

			List<DbBuffersNoticeColumnsData>  notice_list = DbBuffersNoticeColumnsData.GetLists(table, m_dataLinkHelper);

			var query
			=from ntc in notice_list
			 join buf in bufferList on ntc.DbBufferId equals buf.DbBufferId
			 select new {ntc, buf};

			List<DbBuffersNoticeColumnsData> Notices = new List<DbBuffersNoticeColumnsData>();
			DbBuffersNoticeColumnsData ntcData;
			foreach (var ntc in query)
			{
				ntcData = ntc.ntc;
				ntcData.DbBuffersData = ntc.buf;
				Notices.Add(ntcData);
			}
			return Notices;
		}

		/// <summary>
		/// 全DBバッファ通知を取得する。
		/// </summary>
		/// <param name="dbBufferID">取得対象のDBバッファ通知 ID</param>
		/// <returns>DBバッファ通知のリスト</returns>
		protected List<DbBuffersNoticeColumnsData> GetDbBuffersNoticeData(UInt16 dbBufferID = 0)
		{
			// The all-data variant joins against every buffer row, whatever its flag.
			List<DbBuffersColumnsData>	bufferList  = GetDbBuffersData(dbBufferID);
			DataTable					table       = m_projectDataManager.DbBuffersNoticeAccessor.GetDataByKey(dbBufferID);

			List<DbBuffersNoticeColumnsData>  notice_list = DbBuffersNoticeColumnsData.GetLists(table, m_dataLinkHelper);

			var query
			=from ntc in notice_list
			 join buf in bufferList on ntc.DbBufferId equals buf.DbBufferId
			 select new {ntc, buf};

			List<DbBuffersNoticeColumnsData> Notices = new List<DbBuffersNoticeColumnsData>();
			DbBuffersNoticeColumnsData ntcData;
			foreach (var ntc in query)
			{
				ntcData = ntc.ntc;
				ntcData.DbBuffersData = ntc.buf;
				Notices.Add(ntcData);
			}
			return Notices;
		}
		#endregion
		#endregion

		#region ExecutionStatusCategory

		#region Users
		/// <summary>
		/// ユーザ情報を取得する。
		/// </summary>
		/// <param name="userID">取得対象のユーザID</param>
		/// <returns>有効値なユーザ情報のリスト</returns>
		protected List<UsersColumnsData> GetUsersValidData(UInt16 userID = 0)
		{
			DataTable				table		= m_projectDataManager.UsersAccessor.GetDataByKey(userID);
			List<UsersColumnsData>	lists       = UsersColumnsData.GetLists(table);

			// Only users with DeleteFlg 0 are returned; there is no cache path.
			var query
			=from usr in lists
			 where usr.DeleteFlg == 0
			 select usr;

			return query.ToList<UsersColumnsData>();
		}
		#endregion
		#endregion
		#endregion

		#region 桁数数え上げ
		/// <summary>定数の文字数を合計する</summary>
		/// <returns>文字数の合計</returns>
		protected decimal GetConstStringNumOfColumnsData(List<ColumnsData> columnsDatas)
		{
			// Sums GetConstStringNum over all rows in decimal; an empty list gives 0.
			decimal obj = (decimal)0;
			foreach(ColumnsData data in columnsDatas)
			{
				obj += data.GetConstStringNum();
			}
			return obj;
		}

		/// <summary>文字列長を合計する</summary>
		/// <returns>文字列長の合計</returns>
		protected decimal GetStringLengthOfColumnsData(List<ColumnsData> columnsDatas)
		{
			// Sums GetStringLength over all rows in decimal; an empty list gives 0.
			decimal obj = (decimal)0;
			foreach(ColumnsData data in columnsDatas)
			{
				obj += data.GetStringLength();
			}
			return obj;
		}
		#endregion


		#region 健全性チェック・整合性チェックの補助関数

		/// <summary>引数で渡されたColumnsDataの参照IDをリスト化し、戻り値で返す</summary>
		/// <param name="columnsDatas">ColumnsDataリスト</param>
		/// <remarks>参照IDを持つデータのみ返る。</remarks>
		protected List<ReferenceIDInfo> GetReferenceIDOfColumnsData(List<ColumnsData> columnsDatas)
		{
			//全てのデータの参照先リストを格納
			List<ReferenceIDInfo> referenceIDInfos = new List<ReferenceIDInfo>();
			// Concatenates each row's references in list order. Duplicates across rows are kept,
			// and a row without references adds nothing.
			foreach (ColumnsData columnsData in columnsDatas)
			{
				referenceIDInfos.AddRange(columnsData.GetReferenceIDInfo());
			}
			return referenceIDInfos;
		}

		/// <summary>引数で渡されたColumnsDataの高速アクセスデータ選択の参照IDをリスト化し、戻り値で返す</summary>
		/// <param name="columnsDatas">ColumnsDataリスト</param>
		/// <remarks>参照IDを持つデータのみ返る。</remarks>
		protected List<ReferenceIDInfo> GetReferenceIDOfHighSpeedSelectDataOfColumnsData(List<ColumnsData> columnsDatas)
		{
			//全てのデータの参照先リストを格納
			List<ReferenceIDInfo> referenceIDInfos = new List<ReferenceIDInfo>();
			foreach (ColumnsData columnsData in columnsDatas)
			{
				// Same concatenation, but using only the references each row reports for its
				// high-speed data selection.
				referenceIDInfos.AddRange(columnsData.GetReferenceIDInfoOfHighSpeedDataSelect());
			}
			return referenceIDInfos;
		}

		/// <summary>引数で渡されたColumnsDataごとのデータ数計算情報をリスト化し、戻り値で返す</summary>
		/// <param name="columnsDatas">ColumnsDataリスト</param>
		protected List<DataCountCalcInfo> GetCountInfoOfColumnsData(List<ColumnsData> columnsDatas)
		{
			//全てのデータの参照先リストを格納
			List<DataCountCalcInfo> infoList = new List<DataCountCalcInfo>();
			foreach (ColumnsData columnsData in columnsDatas)
			{
				// Creates one DataCountCalcInfo per row, holding that row's four reference lists
				// and its constant string count, so the output has exactly one entry per input
				// row.
				DataCountCalcInfo info = new DataCountCalcInfo();

				info.ReferenceIDInfos				= columnsData.GetReferenceIDInfo();
				info.HighSpeedAccessReferenceIDInfos= columnsData.GetReferenceIDInfoOfHighSpeedDataSelect();
				info.DbFieldReferenceIDInfos		= columnsData.GetReferenceIDInfoForDbFieldCount();
				info.DateDbFieldReferenceIDInfos	= columnsData.GetReferenceIDInfoForDateDbFieldCount();

				// The constant string count is cast to int here, while
				// GetConstStringNumOfColumnsData keeps the sum as decimal.
				info.StringLength					= (int)columnsData.GetConstStringNum();
				infoList.Add(info);
			}
			return infoList;
		}
		
		/// <summary>
		/// Builds the same per-row entries as GetCountInfoOfColumnsData, but appends them to the
		/// caller's DataCountCalcInfo instead of returning a new list. Repeated calls on one object
		/// keep adding to it.
		/// </summary>
		protected void GetDataCountCalcInfoOfColumnsData(List<ColumnsData> columnsDatas, DataCountCalcInfo dataCountCalcInfo)
		{
			//全てのデータの参照先リストを格納
			foreach (ColumnsData columnsData in columnsDatas)
			{
				DataCountCalcInfo info = new DataCountCalcInfo();

				info.ReferenceIDInfos				= columnsData.GetReferenceIDInfo();
				info.HighSpeedAccessReferenceIDInfos= columnsData.GetReferenceIDInfoOfHighSpeedDataSelect();
				info.DbFieldReferenceIDInfos		= columnsData.GetReferenceIDInfoForDbFieldCount();
				info.DateDbFieldReferenceIDInfos	= columnsData.GetReferenceIDInfoForDateDbFieldCount();

				info.StringLength					= (int)columnsData.GetConstStringNum();
				dataCountCalcInfo.Add(info);
			}
		}

		/// <summary>引数で渡された情報を基に、配下に存在する参照IDを変換する</summary>
		/// <param name="columnsDatas">ColumnsDataリスト</param>
		/// <remarks>再付番に用いる</remarks>
		protected void ChangeIDOfColumnsData(List<ChangedIDInfo> changedIDInfo, List<ColumnsData> columnsDatas)
		{
			foreach (ColumnsData columnsData in columnsDatas)
			{
				// Each row applies the whole change list to itself; this helper only walks the
				// rows in list order.
				columnsData.ChangeID(changedIDInfo);
			}
		}
		
		/// <summary>引数で渡された情報を基に、データの最適化を行う</summary>
		/// <param name="columnsDatas">ColumnsDataリスト</param>
		/// <remarks>データの最適化に用いる</remarks>
		protected void OptimizeOfColumnsData(List<ColumnsData> columnsDatas)
		{
			foreach (ColumnsData columnsData in columnsDatas)
			{
				// Each row optimizes itself; rows are visited in list order.
				columnsData.OptimaizeData();
			}
		}

		/// <summary>引数に設定されたColumnsDataが妥当性チェックを行う</summary>
		/// <param name="targetInfos">妥当性チェックを行ったかどうかを確認するデータの取得元</param>
		/// <param name="columnsDatas">確認対象データ</param>
		protected bool CheckValidity(List<ReferenceIDInfo> targetInfos, List<ColumnsData> columnsDatas)
		{
			// Takes a snapshot so the result reflects only the errors this call adds.
			int beforeErrorCount = m_errorInfo.Count();
			// Maps each target reference to the (row, reference) pairs that point at it.
			// References that no row uses are absent from the map.
			Dictionary<ReferenceIDInfo, List<ColumnsDataReferenceID>> sameReferenceColumnsDatas = GetExistDataOfColumnsDataByReferenceID(targetInfos, columnsDatas);

			foreach(ReferenceIDInfo referenceIDInfo in targetInfos)
			{
				// Targets that no row references are skipped, so they can never cause an error
				// here.
				if (sameReferenceColumnsDatas.ContainsKey(referenceIDInfo))
				{
					// エラーが存在するデータ
					IEnumerable<IGrouping<ColumnsData, ColumnsDataReferenceID>> query
					= from trg in sameReferenceColumnsDatas[referenceIDInfo]
					  group trg by trg.ColumnsData;

					// 重複削除
					foreach(IGrouping<ColumnsData, ColumnsDataReferenceID> error in query)
					{
						// 同じデータについては*一つのみ*追加
						foreach(ColumnsDataReferenceID columndataID in error)
						{
							// Pairs are grouped by row, so a row referencing the same target
							// through several fields is checked once: only the first pair of each
							// group is examined, and both branches break. For example, if row R
							// refers to target T in fields F1 and F2, R.CheckValidity runs once
							// and at most one error is added for R under T. The same row can be
							// checked again for another target in targetInfos.
							if (columndataID.ColumnsData.CheckValidity())
							{
								// 妥当ならば抜ける。
								break;
							}
							// The row's own ErrorInfo is merged into m_errorInfo together with the
							// target reference that led to the check.
							m_errorInfo.Add(columndataID.ColumnsData.GetErrorInfo(), referenceIDInfo);
							break;
						}
					}
				}
			}

			// True when this call added no error, even if m_errorInfo already held errors from
			// earlier checks.
			return m_errorInfo.Count() == beforeErrorCount;
		}

		/// <summary>引数に設定されたColumnsDataが他データとの整合性チェックを行う</summary>
		/// <param name="targetInfos">他データとの整合性チェックを行ったかどうかを確認するデータの取得元</param>
		/// <param name="columnsDatas">確認対象データ</param>
		protected bool CheckRelevance(List<ReferenceIDInfo> targetInfos, List<ColumnsData> columnsDatas)
		{
			int beforeErrorCount = m_errorInfo.Count();
			Dictionary<ReferenceIDInfo, List<ColumnsDataReferenceID>> sameReferenceColumnsDatas = GetExistDataOfColumnsDataByReferenceID(targetInfos, columnsDatas);

			foreach(ReferenceIDInfo referenceIDInfo in targetInfos)
			{
				if (sameReferenceColumnsDatas.ContainsKey(referenceIDInfo))
				{
					// エラーが存在するデータ
					IEnumerable<IGrouping<ColumnsData, ColumnsDataReferenceID>> query
					= from trg in sameReferenceColumnsDatas[referenceIDInfo]
					  group trg by trg.ColumnsData;

					// 重複削除
					foreach(IGrouping<ColumnsData, ColumnsDataReferenceID> error in query)
					{
						// 同じデータについては*一つのみ*追加
						foreach(ColumnsDataReferenceID columndataID in error)
						{
							// Mirrors CheckValidity but calls each row's CheckRelevance. The same
							// rule applies: one check per row and target, with one merged error on
							// failure.
							if (columndataID.ColumnsData.CheckRelevance())
							{
								// 整合性 が 正しい ならば抜ける。
								break;
							}
							m_errorInfo.Add(columndataID.ColumnsData.GetErrorInfo(), referenceIDInfo);
							break;
						}
					}
				}
			}

			return m_errorInfo.Count() == beforeErrorCount;
		}

		/// <summary>引数で渡されたデータを参照するデータが存在しないことをチェックする</summary>
		/// <param name="referenceIDInfos">存在チェックされるデータ</param>
		/// <param name="columnsDatas">確認対象データ</param>
		protected bool CheckNotExistDataOfColumnsData(List<ReferenceIDInfo> referenceIDInfos, List<ColumnsData> columnsDatas)
		{
			int beforeErrorCount = m_errorInfo.Count();
			// The same reference-to-pairs map as the validity and relevance checks, built from the
			// references being tested for existence.
			Dictionary<ReferenceIDInfo, List<ColumnsDataReferenceID>> sameReferenceColumnsDatas = GetExistDataOfColumnsDataByReferenceID(referenceIDInfos, columnsDatas);

			foreach(ReferenceIDInfo referenceIDInfo in referenceIDInfos)
			{
				if (sameReferenceColumnsDatas.ContainsKey(referenceIDInfo))
				{
					// 存在チェックで存在するならエラー
					foreach(ColumnsDataReferenceID columnsDataError in sameReferenceColumnsDatas[referenceIDInfo])
					{
						// Here every pair counts, with no grouping by row. A row referencing one
						// target in two fields adds two CODE_9731 errors, each naming the field of
						// its own reference.
						m_errorInfo.Add(Consts.ErrorMessage.CODE_9731, columnsDataError.ColumnsData, columnsDataError.ReferenceIDInfo.FieldName, referenceIDInfo);
					}
				}
			}
			return m_errorInfo.Count() == beforeErrorCount;
		}

		/// <summary>引数で渡された装置タグIDを参照するデータが存在しないことをチェックする</summary>
		/// <param name="devicerTagID">存在チェックされる装置タグID</param>
		/// <param name="columnsDatas">確認対象データ</param>
		protected bool CheckNotExistUseWriteComponent(UInt16 devicerTagID, List<ColumnsData> columnsDatas)
		{
			int beforeErrorCount = m_errorInfo.Count();
			foreach(ColumnsData columnsData in columnsDatas)
			{
				// Only references from the row's write data selection are considered, reduced to
				// component references by CompornentsReferenceIDInfo.GetList.
				List<ReferenceIDInfo> referenceIDInfos = columnsData.GetReferenceIDInfoOfWriteDataSelect();
				List<CompornentsReferenceIDInfo> writeReferenceIDInfos = CompornentsReferenceIDInfo.GetList(referenceIDInfos);

				// 存在チェックで存在するならエラー
				foreach(CompornentsReferenceIDInfo compornentsReferenceIDInfo in writeReferenceIDInfos)
				{
					// Only the device tag ID is compared; the component ID does not matter. Each
					// matching reference adds its own CODE_8986 error with its field name, so one
					// row can add several.
					if (compornentsReferenceIDInfo.DeviceTagID == devicerTagID)
					{
						m_errorInfo.Add(Consts.ErrorMessage.CODE_8986, columnsData, compornentsReferenceIDInfo.FieldName);
					}
				}
			}
			return m_errorInfo.Count() == beforeErrorCount;
		}

		/// <summary>引数で渡されたデータが複数コンポーネント定義に存在しないことをチェックする</summary>
		/// <param name="targetDatas">複数コンポーネント定義に登録されていないかチェックするデータ</param>
		/// <param name="serchDatas">検索元データ</param>
		protected bool CheckDuplicateWriteComponent(List<ColumnsData> targetDatas, List<ColumnsData> serchDatas)
		{
			int beforeErrorCount = m_errorInfo.Count();
			List<ReferenceIDInfo> referenceIDInfos = new List<ReferenceIDInfo>();
			foreach (ColumnsData columnsData in targetDatas)
			{
				// Targets contribute all their references, not just write selections; these are
				// then reduced to component references.
				referenceIDInfos.AddRange(columnsData.GetReferenceIDInfo());
			}
			List<CompornentsReferenceIDInfo> targetReferenceIDInfos = CompornentsReferenceIDInfo.GetList(referenceIDInfos);

			foreach (ColumnsData searchData in serchDatas)
			{
				// 検索する参照IDリスト
				List<ReferenceIDInfo> searchReferenceIDInfos = searchData.GetReferenceIDInfoOfWriteDataSelect();
				// Each search row contributes only its write-selection component references.
				List<CompornentsReferenceIDInfo> serchClumpReferenceIDInfos = CompornentsReferenceIDInfo.GetList(searchReferenceIDInfos);
				
				// 装置タグID・コンポーネントIDで突き合わせる
				var query
				= from trg in targetReferenceIDInfos
				  join sch in serchClumpReferenceIDInfos on new {trg.DeviceTagID, trg.ComponentID} equals new {sch.DeviceTagID, sch.ComponentID}
				  select new { trg, sch };

				// Each result pairs a target reference and a search reference with equal
				// DeviceTagID and ComponentID. The anonymous key members take their names from the
				// properties, so both sides form the same key type.
				foreach(var referenceIDInfo in query)
				{
					// A match is allowed only when the search row is itself one of the targets
					// (compared with Equals) and both field names agree, that is, a reference
					// found against itself. Example: target T writes component (1, 7) in field F.
					// Search row T with (1, 7) in F passes. Search row S with (1, 7) in any field,
					// or T with (1, 7) in another field G, adds CODE_8986 against the search row.
					if (!(    targetDatas.Exists(columnsData=>{ return columnsData.Equals(searchData);})
					      && referenceIDInfo.trg.FieldName == referenceIDInfo.sch.FieldName)
					){
						m_errorInfo.Add(Consts.ErrorMessage.CODE_8986, searchData, referenceIDInfo.sch.FieldName);
					}
				}
			}
			return m_errorInfo.Count() == beforeErrorCount;
		}

		/// <summary>引数で渡されたColumnsDataを基に、被参照リストを初期化する</summary>
		/// <param name="columnsDatas">ColumnsDataリスト</param>
		/// <remarks>参照先情報の作成</remarks>
		protected void InitializeReferenceData(List<ColumnsData> columnsDatas, List<ReferenceIDInfo> infos)
		{
			foreach (ColumnsData columnsData in columnsDatas)
			{
				// The same infos list is handed to every row in order, so whatever one row records
				// is already present when the next row runs.
				columnsData.InitializeReferenceData(infos);
			}
		}

		/// <summary>引数で渡されたReferceIDが存在するColumnsDataを取得する。</summary>
		/// <param name="columnsDatas">ColumnsDataリスト</param>
		protected List<ColumnsData> GetExistDataOfColumnsData(List<ReferenceIDInfo> referenceIDInfos, List<ColumnsData> columnsDatas)
		{
			List<ColumnsData> targetDatas = new List<ColumnsData>();
			List<ReferenceIDInfo> columnsDataReferenceIDInfos;
			foreach (ColumnsData columnsData in columnsDatas)
			{
				// This uses GetReferenceIDInfo, while the dictionary variant below uses
				// GetReferenceIDInfoForExistData, so the two helpers can select different rows.
				columnsDataReferenceIDInfos = columnsData.GetReferenceIDInfo();
				foreach (ReferenceIDInfo referenceIDInfo in referenceIDInfos)
				{
					// Contains relies on ReferenceIDInfo equality. The break after the first hit
					// adds each row at most once, in input order, however many given IDs it
					// references.
					if (columnsDataReferenceIDInfos.Contains(referenceIDInfo))
					{
						targetDatas.Add(columnsData);
						break;
					}
				}
			}

			return targetDatas;
		}

		/// <summary>引数で渡されたReferceIDが存在するColumnsDataを参照IDごとに取得する。</summary>
		/// <param name="columnsDatas">ColumnsDataリスト</param>
		private Dictionary<ReferenceIDInfo, List<ColumnsDataReferenceID>>  GetExistDataOfColumnsDataByReferenceID(List<ReferenceIDInfo> referenceIDInfos, List<ColumnsData> columnsDatas)
		{
			// This empty list is replaced by the query result below.
			List<ColumnsDataReferenceID> columnsDataReferenceIDInfos = new List<ColumnsDataReferenceID>();

			// Flattens the rows into one pair per reference reported by
			// GetReferenceIDInfoForExistData; a row with three such references gives three pairs.
			IEnumerable<ColumnsDataReferenceID> query1
			=from columnsData in columnsDatas
			 from referenceIDInfo in columnsData.GetReferenceIDInfoForExistData()
			 select new ColumnsDataReferenceID(columnsData, referenceIDInfo);
			

			columnsDataReferenceIDInfos = query1.ToList();

			Dictionary<ReferenceIDInfo, List<ColumnsDataReferenceID>> sameReferenceColumnsDatas = new Dictionary<ReferenceIDInfo, List<ColumnsDataReferenceID>>();

			// Keeps only the pairs whose reference equals one of the given IDs. A given ID listed
			// twice makes its matching pairs appear twice in the result.
			IEnumerable<ColumnsDataReferenceID> query
			= from columnsDataReferenceIDInfo in columnsDataReferenceIDInfos
			  join referenceIDInfo in referenceIDInfos on columnsDataReferenceIDInfo.ReferenceIDInfo equals referenceIDInfo
			  select columnsDataReferenceIDInfo;

			// Keys are created on first use, so only references with at least one pair appear in
			// the map; each list keeps the join's output order.
			foreach(ColumnsDataReferenceID referenceInfo in query)
			{
				// 入れ物が出来ていなければ入れ物を作る。
				if (!sameReferenceColumnsDatas.ContainsKey(referenceInfo.ReferenceIDInfo))
				{
					sameReferenceColumnsDatas.Add(referenceInfo.ReferenceIDInfo, new List<ColumnsDataReferenceID>());
				}
				sameReferenceColumnsDatas[referenceInfo.ReferenceIDInfo].Add(referenceInfo);
			}
			return sameReferenceColumnsDatas;
		}

		/// <summary> 同一リファレンスIDを持つQueryDataせん脱用の便宜クラス </summary>
		private class ColumnsDataReferenceID
		{
			/// <summary>
			/// The row that holds the reference; CheckValidity and CheckRelevance group pairs by
			/// this value.
			/// </summary>
			public ColumnsData ColumnsData;

			public ColumnsDataReferenceID(ColumnsData columnsData, ReferenceIDInfo referenceIDInfo)
			{
				ColumnsData = columnsData;
				ReferenceIDInfo = referenceIDInfo;
			}

			/// <summary>
			/// The reference this pair stands for. It serves as the dictionary key and supplies the
			/// field name for CODE_9731 errors.
			/// </summary>
			public ReferenceIDInfo ReferenceIDInfo;
		}
		#endregion

		#region 置換え処理の補助関数
		/// <summary>DataTableに対してのColumnsDatasの内容を登録する。</summary>
		/// <param name="columnsDatas">ColumnsDataリスト</param>
		protected void SetDataFromColumnsData(ProjectDataAccessor accessor, List<ColumnsData> columnsDatas)
		{
			DataTable table;
			// Gets the table structure from the accessor first. SetLists then writes the rows into
			// that table, and only the filled table is handed back through SetData.
			accessor.GetTableStructure(out table);

			ColumnsData.SetLists(columnsDatas, table);

			accessor.SetData(table);
		}

		/// <summary>
		/// Converts the rows with ColumnsData.GetRows and passes them to the accessor in a single
		/// ReplaceAllData call.
		/// </summary>
		protected void ReplaceAllDataFromColumnsData(ProjectDataAccessor accessor, List<ColumnsData> columnsDatas)
		{
			// データを置換える
			accessor.ReplaceAllData(ColumnsData.GetRows(columnsDatas));
		}
		#endregion
	}
}
