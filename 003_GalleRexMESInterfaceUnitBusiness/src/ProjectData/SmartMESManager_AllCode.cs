/*
 * Keeps a cache of field definitions keyed by table ID and field ID, and offers the static entry
 * points that project menu and setting screens call. FieldsDataLinkCache fills its dictionary
 * through CreateCache from the whole fields table, and each lookup casts the cached ColumnsData
 * back to FieldsColumnsData. The interface classes all use the ProjectDataManager held by the
 * BusinessManager singleton. ProjectMenuIF wraps ProjectFile reads and writes, and resets
 * connection data after a successful read. The two form classes follow one order: Init begins a
 * project data transaction, GetData and SetData work inside it, and Commit or Cancel ends it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Security.Principal;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// Cache of field rows built on DataLinkCache, which holds the dictionary that CreateCache
    /// fills and the m_projectDatamanager used to load it.
    /// </summary>
    internal class FieldsDataLinkCache : DataLinkCache
    {
        public FieldsDataLinkCache(ProjectDataManager projectDataManager) : base(projectDataManager)
        {

        }

        /// <summary>
        /// 有効なフィールドを取得
        /// </summary>
        /// <param name="tableID"></param>
        /// <returns></returns>
        public List<FieldsReferenceIDInfo> GetFields(UInt16 tableID)
        {
            // Selects rows of the requested table whose DeleteFlg is 0, so any nonzero flag hides
            // a field; the cast holds because CreateCache adds only FieldsColumnsData entries.
            Func<ColumnsData, bool> getLambda = delegate(ColumnsData columnsData)
            {
                FieldsColumnsData column = (FieldsColumnsData)columnsData;
                return (tableID == column.TableId && 0 == column.DeleteFlg);
            };

            List<ColumnsData> allColumnsData = this.GetCacheData(getLambda);

            List<FieldsReferenceIDInfo> values = new List<FieldsReferenceIDInfo>();
            // Yields one key per live field and an empty list when the table has none; e.g. table
            // 3 with live fields 1 and 2 and deleted field 5 gives (3,1) and (3,2).
            foreach (FieldsColumnsData column in allColumnsData)
            {
                values.Add(new FieldsReferenceIDInfo(column.TableId, column.FieldId));
            }

            return values;
        }

        public UInt16 GetFieldDbDataTypeCode(UInt16 tableID, UInt16 fieldID)
        {
            // Looks up one entry by a newly built (table, field) key; unlike GetFields, no
            // DeleteFlg check is made, so a deleted field's values can still be read.
            FieldsColumnsData data = (FieldsColumnsData)this.GetCacheData(new FieldsReferenceIDInfo(tableID, fieldID));

            return data.DbDataTypeCode;
        }

        public UInt16 GetFieldDirectionCode(UInt16 tableID, UInt16 fieldID)
        {
            // Same keyed lookup as GetFieldDbDataTypeCode, returning the stored direction code as
            // is.
            FieldsColumnsData data = (FieldsColumnsData)this.GetCacheData(new FieldsReferenceIDInfo(tableID, fieldID));

            return data.FieldDirectionCode;
        }

        public UInt16 GetFieldDefaultDataTypeCode(UInt16 tableID, UInt16 fieldID)
        {
            // Same keyed lookup, returning the default data type code; GetFieldDefaultConst below
            // reads the constant from the same row.
            FieldsColumnsData data = (FieldsColumnsData)this.GetCacheData(new FieldsReferenceIDInfo(tableID, fieldID));

            return data.DefaultDataTypeCode;
        }

        public string GetFieldDefaultConst(UInt16 tableID, UInt16 fieldID)
        {
            FieldsColumnsData data = (FieldsColumnsData)this.GetCacheData(new FieldsReferenceIDInfo(tableID, fieldID));

            return data.DefaultConst;
        }

        public Boolean IsUsedProcedureOutDirection(UInt16 tableID)
        {
            // Same live-row test as GetFields, narrowed to fields whose IsOutputDirection reports
            // true.
            Func<ColumnsData, bool> getLambda = delegate(ColumnsData columnsData)
            {
                FieldsColumnsData column = (FieldsColumnsData)columnsData;
                return (tableID == column.TableId && 0 == column.DeleteFlg && column.IsOutputDirection());
            };

            // True when at least one row matches; e.g. a table with two live fields, one of them
            // output, gives a count of 1 and true, while no match gives 0 and false.
            return (0 < this.GetCacheData(getLambda).Count()) ? true : false;
        }

        public Boolean IsValidFieldDefault(UInt16 tableID, UInt16 fieldID)
        {
            // Whether the default is valid is decided inside FieldsColumnsData.IsValidDefault;
            // deleted flags are not checked here either.
            FieldsColumnsData data = (FieldsColumnsData)this.GetCacheData(new FieldsReferenceIDInfo(tableID, fieldID));

            return data.IsValidDefault();
        }

        protected override void CreateCache(Dictionary<ReferenceIDInfo, ColumnsData> cache)
        {
            // Reads the whole fields table; GetFields and IsUsedProcedureOutDirection filter on
            // DeleteFlg themselves when reading the cache.
            DataTable wholeTable = m_projectDatamanager.FieldsAccessor.GetTable();

            List<FieldsColumnsData> allColumnsData = FieldsColumnsData.GetLists(wholeTable, null);

            foreach (FieldsColumnsData data in allColumnsData)
            {
                // Dictionary.Add throws ArgumentException when an equal key was already added, so
                // each (TableId, FieldId) pair must be distinct under the key type's equality.
                cache.Add(new FieldsReferenceIDInfo(data.TableId, data.FieldId), data);
            }
        }

    }
}

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    using System.Data;
	using System.Linq;

	/// <summary>
	/// プロジェクトメニュー画面　インターフェース
	/// </summary>
	public static class ProjectMenuIF
	{

        /// <summary>
        /// プロジェクトの新規作成
        /// </summary>
        /// <returns></returns>
        public static bool NewProjectFile()
        {
            // Every method here takes the shared manager from the BusinessManager singleton, so
            // all screens act on the same project data.
            BusinessLogicLayer.ProjectData.ProjectDataManager projectDataManager = Common.BusinessManager.Instance().ProjectDataManager;

            BusinessLogicLayer.ProjectData.ProjectDataHelper helper = new BusinessLogicLayer.ProjectData.ProjectDataHelper(projectDataManager);
            // Project data is initialized first and the transaction is set up afterwards; both run
            // before returning, and the method returns true whatever they did.
            helper.InitializeData();

			projectDataManager.InitializeProjectDataTransaction();

            return true;
        }

        /// <summary>
        /// プロジェクトファイルを読み込み、内容を返す
        /// </summary>
        /// <param name="filePass"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool ReadProjectFile(string filePass, out DataSet ds)
        {
            // プロジェクト情報管理クラス
            BusinessLogicLayer.ProjectData.ProjectDataManager projectDataManager = Common.BusinessManager.Instance().ProjectDataManager;
            // プロジェクトファイル操作クラス
            BusinessLogicLayer.Process.ProjectFile projectFile = new BusinessLogicLayer.Process.ProjectFile(projectDataManager);

            // ReadProjectFile fills ds with the file contents; connection data is reset only when
            // it reports success, so a failed read leaves connections as they were.
            Boolean ret = projectFile.ReadProjectFile(filePass, out ds, 0);
            if (ret) {
                GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData.ConnectionsHelper connectionsHelper = new GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData.ConnectionsHelper(projectDataManager);
                connectionsHelper.ResetData();
            }

            return ret;
        }

        /// <summary>
        /// CSVファイルを読み込み、内容を返す
        /// </summary>
        /// <param name="filePass"></param>
        /// <returns></returns>
        public static Boolean ReadCsvFile(string filePass, out DataSet ds)
        {
            // プロジェクト情報管理クラス
            BusinessLogicLayer.ProjectData.ProjectDataManager projectDataManager = Common.BusinessManager.Instance().ProjectDataManager;
            // プロジェクトファイル操作クラス
            BusinessLogicLayer.Process.ProjectFile projectFile = new BusinessLogicLayer.Process.ProjectFile(projectDataManager);

            // Same flow as ReadProjectFile, but for a CSV file; connections are reset only on
            // success.
            Boolean ret = projectFile.ReadCsvFile(filePass, out ds);
            if (ret) {
                GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData.ConnectionsHelper connectionsHelper = new GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData.ConnectionsHelper(projectDataManager);
                connectionsHelper.ResetData();
            }

            return ret;
        }

        /// <summary>
        /// ファイルに現在のプロジェクトを書き込む
        /// （必ず、トランザクションを開始し、ファイル書き込みに失敗した場合はロールバックすること）
        /// </summary>
        /// <param name="filePass"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool WriteProjectFile(string filePass, out DataSet ds)
        {
            BusinessLogicLayer.ProjectData.ProjectDataManager projectDataManager = Common.BusinessManager.Instance().ProjectDataManager;
            BusinessLogicLayer.Process.ProjectFile projectFile = new BusinessLogicLayer.Process.ProjectFile(projectDataManager);

            // The write result is handed back directly; no transaction is begun or rolled back in
            // this method, so the begin and rollback that the summary requires stay with the
            // caller.
            return projectFile.WriteProjectFile(filePass, out ds);
        }

        /// <summary>
        /// CSVファイルに現在のプロジェクトを書き込む
        /// （必ず、トランザクションを開始し、ファイル書き込みに失敗した場合はロールバックすること）
        /// </summary>
        /// <param name="filePass"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool WriteCsvFile(string filePass, out DataSet ds)
        {
            BusinessLogicLayer.ProjectData.ProjectDataManager projectDataManager = Common.BusinessManager.Instance().ProjectDataManager;
            BusinessLogicLayer.Process.ProjectFile projectFile = new BusinessLogicLayer.Process.ProjectFile(projectDataManager);

            // Same as WriteProjectFile, but in CSV form; transaction handling again belongs to the
            // caller.
            return projectFile.WriteCsvFile(filePass, out ds);
        }

        /// <summary>
        /// ログファイルを作成する
        /// </summary>
        /// <param name="filePass"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool WriteLogFile(string filePass, ref DataSet ds)
        {
            BusinessLogicLayer.ProjectData.ProjectDataManager projectDataManager = Common.BusinessManager.Instance().ProjectDataManager;
            BusinessLogicLayer.Process.ProjectFile projectFile = new BusinessLogicLayer.Process.ProjectFile(projectDataManager);

            // ds is passed by ref, so the caller supplies the DataSet, and WriteLogFile may read
            // it and may also replace it.
            return projectFile.WriteLogFile(filePass, ref ds);
        }

        /// <summary>
        /// エクセルシートを読み込む
        /// </summary>
        /// <param name="filePass"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool ReadImportFile(string filePass, out DataSet ds)
        {
            // BeginProjectImport runs on the singleton on each call, before its ProjectImporter is
            // fetched; the importer is shared rather than built per call as ProjectFile is.
            Common.BusinessManager.Instance().BeginProjectImport();
            Process.ProjectImporter projectImporter = Common.BusinessManager.Instance().ProjectImporter;

            return projectImporter.GetImportFile(filePass, out ds);
        }

        /// <summary>
        /// プロジェクトファイルを読み込み/書き込みの進捗を返す
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool GetProjectDataProgress(out DataSet ds)
        {
            BusinessLogicLayer.ProjectData.ProjectDataManager projectDataManager = Common.BusinessManager.Instance().ProjectDataManager;
            BusinessLogicLayer.Process.ProjectFile projectFile = new BusinessLogicLayer.Process.ProjectFile(projectDataManager);

            // A fresh ProjectFile is built over the shared manager for each progress query, as in
            // the read and write methods.
            return projectFile.GetProgress(out ds);
        }

        /// <summary>
        /// プロジェクトファイルの読み込み/書き込み中断を許可する
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool AbortProjectDataAccess(out DataSet ds)
        {
            BusinessLogicLayer.ProjectData.ProjectDataManager projectDataManager = Common.BusinessManager.Instance().ProjectDataManager;
            BusinessLogicLayer.Process.ProjectFile projectFile = new BusinessLogicLayer.Process.ProjectFile(projectDataManager);

            // Abort is requested through a new ProjectFile instance over the same manager; the
            // outcome comes back in ds.
            return projectFile.AbortDataAccess(out ds);
        }

        /// <summary>
        /// プロジェクトファイルが更新されているかどうかを調べる
        /// </summary>
        /// <returns></returns>
        public static bool IsUpdatedProjectData()
        {
            // This and the check methods below pass straight through to CommonCheckIF, returning
            // its result and DataSet unchanged.
            return CommonCheckIF.IsUpdatedProjectData();
        }

        /// <summary>
        /// プロジェクトデータに対するトランザクションが開始済みかをチェックする
        /// （トランザクション開始済みの場合は、trueを返す)
        /// </summary>
        /// <returns></returns>
        public static bool IsStartedTransaction()
        {
            return CommonCheckIF.IsStartedTransaction();
        }

        /// <summary>
        /// 対象フォルダにファイルが存在するかをチェックする
        /// </summary>
        /// <param name="filePass"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool CheckDirEmpty(string filePass, out DataSet ds)
        {
            // CheckDirEmpty and CheckFileExist share the same summary text but call different
            // CommonCheckIF checks; go by the call.
            return CommonCheckIF.CheckDirEmpty(filePass, out ds);
        }

        /// <summary>
        /// 対象フォルダにファイルが存在するかをチェックする
        /// </summary>
        /// <param name="filePass"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool CheckFileExist(string filePass, out DataSet ds)
        {
            return CommonCheckIF.CheckFileExist(filePass, out ds);
        }

        /// <summary>
        /// プロジェクトデータのステータス情報をチェックする
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool CheckAllStatusInfo(out DataSet ds)
        {
            return CommonCheckIF.CheckAllStatusInfo(out ds);
        }

    }
}

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    using System.Data;
	using System.Linq;

    using System.Collections.Generic;

	/// <summary>
	/// 監視対象設定画面　インターフェース
	/// </summary>
	public static class MonitoringTargetFormIF
    {

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool Init(UInt16 jobID, out DataSet ds)
        {
            // ds is created first so the out parameter is assigned before any step runs.
            ds = new DataSet();
            //プロジェクト情報管理クラス
            BusinessLogicLayer.ProjectData.ProjectDataManager projectDataManager = Common.BusinessManager.Instance().ProjectDataManager;
            //プロジェクトデータのトランザクションを開始する
            projectDataManager.BeginProjectDataTransaction();

            // Init is the only method in this class that begins the transaction; Commit or Cancel
            // must follow to end it.
            BusinessLogicLayer.ProjectData.JobsHelper jobsHelper = new BusinessLogicLayer.ProjectData.JobsHelper(projectDataManager);

            DataTable BLJobData = new DataTable();
            // BLJobData is replaced by the out parameter of GetJobData, and FormData by
            // CreateDataTable, so these initial tables are never filled.
            DataTable FormData = new DataTable();

            // BLJobsデータ取得
            jobsHelper.GetJobData(jobID, out BLJobData);

            //画面設定用データ加工
            Common.TableDefinition.CreateDataTable(Common.TableDefinition.TableID.JOBS_INFO, "TRIGGER_MONITORING_TARGET", out FormData);

            // CreateDataTable gives the screen table named TRIGGER_MONITORING_TARGET from the
            // JOBS_INFO definition; CommonConvert maps the job rows into that layout.
            Common.BLInterfaceHelper.CommonConvert(BLJobData, ref FormData);

            // Copy adds an independent table with the same schema and rows, so the returned set
            // does not hold the FormData instance itself.
            ds.Tables.Add(FormData.Copy());

            return true;
        }

        /// <summary>
        /// データ取得処理
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool GetData(UInt16 jobID, out DataSet ds)
        {
            ds = new DataSet();
            //プロジェクト情報管理クラス
            BusinessLogicLayer.ProjectData.ProjectDataManager projectDataManager = Common.BusinessManager.Instance().ProjectDataManager;
            // Same steps as Init without beginning a transaction, for reloading the screen while
            // one is already open.
            BusinessLogicLayer.ProjectData.JobsHelper jobsHelper = new BusinessLogicLayer.ProjectData.JobsHelper(projectDataManager);

            DataTable BLJobData = new DataTable();
            DataTable FormData = new DataTable();

            // BLJobsデータ取得
            jobsHelper.GetJobData(jobID, out BLJobData);

            //画面設定用データ加工
            Common.TableDefinition.CreateDataTable(Common.TableDefinition.TableID.JOBS_INFO, "TRIGGER_MONITORING_TARGET", out FormData);

            Common.BLInterfaceHelper.CommonConvert(BLJobData, ref FormData);

            ds.Tables.Add(FormData.Copy());

            return true;
        }

        /// <summary>
        /// データ設定処理
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool SetData(UInt16 jobID, DataSet ds)
        {
            //プロジェクト情報管理クラス
            BusinessLogicLayer.ProjectData.ProjectDataManager projectDataManager = Common.BusinessManager.Instance().ProjectDataManager;
            BusinessLogicLayer.ProjectData.JobsHelper jobsHelper = new BusinessLogicLayer.ProjectData.JobsHelper(projectDataManager);

            // The table is found by the name Init produced; DataTableCollection returns null when
            // no table has that name, and that null would go to SetJobData.
            DataTable FormData = new DataTable();

            // テーブルを取得
            FormData = ds.Tables["TRIGGER_MONITORING_TARGET"];

            // ジョブテーブルを更新
            jobsHelper.SetJobData(FormData);

            return true;
        }

        /// <summary>
        /// データコミット処理
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool Commit(UInt16 jobID, DataSet ds)
        {
            //プロジェクト情報管理クラス
            BusinessLogicLayer.ProjectData.ProjectDataManager projectDataManager = Common.BusinessManager.Instance().ProjectDataManager;
            // Commit writes the screen table once more before committing, so edits not yet sent
            // through SetData are included.
            BusinessLogicLayer.ProjectData.JobsHelper jobsHelper = new BusinessLogicLayer.ProjectData.JobsHelper(projectDataManager);
            BusinessLogicLayer.ProjectData.ProjectDataHelper pjDataHelper = new BusinessLogicLayer.ProjectData.ProjectDataHelper(projectDataManager);

            DataTable FormData = new DataTable();

            // テーブルを取得
            FormData = ds.Tables["TRIGGER_MONITORING_TARGET"];

            // ジョブテーブルを更新
            jobsHelper.SetJobData(FormData);

            Boolean DataChanged;

            // トランザクションをcommitする
            projectDataManager.CommitProjectDataTransaction(out DataChanged);

            // The last-updated date is set only after a commit that changed data; e.g. opening and
            // committing with no edits leaves DataChanged false and the date untouched.
            if (DataChanged)
            {
                pjDataHelper.SetLastUpdatedDate();
            }

            return true;
        }

        /// <summary>
        /// データキャンセル
        /// </summary>
        /// <returns></returns>
        public static bool Cancel()
        {
            //プロジェクト情報管理クラス
            BusinessLogicLayer.ProjectData.ProjectDataManager projectDataManager = Common.BusinessManager.Instance().ProjectDataManager;

            // トランザクションをrollbackにする
            projectDataManager.RollbackProjectDataTransaction();

            // Rolls back the transaction opened in Init, dropping every SetData change since then,
            // and always returns true.
            return true;
        }

        /// <summary>
        /// トリガジョブのアクセス情報タイプコードをチェックする。
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool CheckTriggerAccessTypeCode(UInt16 jobID, out DataSet ds)
        {
            // Job checks pass straight through to CommonCheckIF with the given job ID; their
            // results and DataSets come back unchanged.
            return CommonCheckIF.CheckTriggerAccessTypeCode(jobID, out ds);
        }

        /// <summary>
        /// モード使用情報、到達対象使用情報テーブルの、条件タイプコードと一致しない
        /// レコードがないかチェックする
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool CheckConditionTypeDataAccess(UInt16 jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckConditionTypeDataAccess(jobID, out ds);
        }

        /// <summary>
        /// モード情報テーブルと到達対象情報テーブルのアクセス情報タイプコードがデフォルト設定と同じであることを確認する。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public static bool InitializeAccessTypeData(UInt16 jobID)
        {
            return CommonCheckIF.InitializeAccessTypeData(jobID);
        }

        /// <summary>
        /// ジョブのステータス情報をチェックする
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool CheckJobStatusInfo(UInt16 jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckJobStatusInfo(jobID, out ds);
        }
    }
}

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    /// <summary>
    /// 表示ラベルプロジェクト選択画面　インターフェース
    /// </summary>
    public static class LabelProjectSelectFormIF
    {

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool Init(out DataSet ds)
        {
            // Same Init pattern as MonitoringTargetFormIF, but over device data instead of a
            // single job.
            ds = new DataSet();
            //プロジェクト情報管理クラス
            BusinessLogicLayer.ProjectData.ProjectDataManager projectDataManager = Common.BusinessManager.Instance().ProjectDataManager;
            //プロジェクトデータのトランザクションを開始する
            projectDataManager.BeginProjectDataTransaction();

            // Init begins the transaction here too, so Commit or Cancel must follow.
            BusinessLogicLayer.ProjectData.DevicesHelper devicesHelper = new BusinessLogicLayer.ProjectData.DevicesHelper(projectDataManager);

            DataTable BLDeviceData = new DataTable();
            DataTable FormData = new DataTable();

            // BLDevicesデータ取得
            devicesHelper.GetDeviceData(out BLDeviceData);

            //画面設定用データ加工
            Common.TableDefinition.CreateDataTable(Common.TableDefinition.TableID.JOBS_INFO, "LABEL_IMPORT_DEVICES", out FormData);

            Common.BLInterfaceHelper.CommonConvert(BLDeviceData, ref FormData);

            // As in the other Init, a copy of the converted table is what the caller receives.
            ds.Tables.Add(FormData.Copy());

            return true;
        }

        /// <summary>
        /// データ取得処理
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool GetData(out DataSet ds)
        {
            ds = new DataSet();
            //プロジェクト情報管理クラス
            BusinessLogicLayer.ProjectData.ProjectDataManager projectDataManager = Common.BusinessManager.Instance().ProjectDataManager;
            // Reloads device data without starting a new transaction; the result is built the same
            // way as in Init.
            BusinessLogicLayer.ProjectData.DevicesHelper devicesHelper = new BusinessLogicLayer.ProjectData.DevicesHelper(projectDataManager);

            DataTable BLDeviceData = new DataTable();
            DataTable FormData = new DataTable();

            // BLDevicesデータ取得
            devicesHelper.GetDeviceData(out BLDeviceData);

            //画面設定用データ加工
            Common.TableDefinition.CreateDataTable(Common.TableDefinition.TableID.JOBS_INFO, "LABEL_IMPORT_DEVICES", out FormData);

            Common.BLInterfaceHelper.CommonConvert(BLDeviceData, ref FormData);

            ds.Tables.Add(FormData.Copy());

            return true;
        }

        /// <summary>
        /// データコミット処理
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool Commit(DataSet ds)
        {
            //プロジェクト情報管理クラス
            BusinessLogicLayer.ProjectData.ProjectDataManager projectDataManager = Common.BusinessManager.Instance().ProjectDataManager;

            // Commits the transaction opened in Init; no table is written beforehand, and the
            // last-updated date is not set, whatever DataChanged reports.
            Boolean DataChanged;

            // トランザクションをcommitする
            projectDataManager.CommitProjectDataTransaction(out DataChanged);

            return true;
        }

        /// <summary>
        /// データキャンセル
        /// </summary>
        /// <returns></returns>
        public static bool Cancel()
        {
            //プロジェクト情報管理クラス
            BusinessLogicLayer.ProjectData.ProjectDataManager projectDataManager = Common.BusinessManager.Instance().ProjectDataManager;

            // トランザクションをrollbackにする
            projectDataManager.RollbackProjectDataTransaction();

            // Rolls back the transaction opened in Init and always returns true.
            return true;
        }
    }
}
