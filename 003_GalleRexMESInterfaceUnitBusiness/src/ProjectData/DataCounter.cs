/*
 * Measures how much data a project's jobs, database-communication actions, DB buffers and servers
 * use, checks each figure against fixed limits, and records one CheckResult per figure plus error
 * codes in ErrorInfo. A caller sets CalcCategorys and, if it wants, JobID, TableID, DeviceTagID
 * and ActionID, then calls CheckDataCount, CheckHighSpeedCheck or CheckJobsStringLength. Each
 * entry point clears the errors, turns the project cache on, builds per-job and per-action
 * reference data through the interface helpers, creates the variable and device-tag helpers, runs
 * its calculation and turns the cache off. The per-job dictionaries outlive a call, so a later
 * single-job check rebuilds only that job's entry. GetResult and GetResultToDataTable expose the
 * records from the last CheckDataCount.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.ValidationCheck;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccess;
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// データ量チェック処理クラスです
    /// </summary>
    internal class DataCounter
    {
        #region Enums

        /// <summary>
        /// 集計項目種別
        /// </summary>
        public enum CalcCategory : int
        {
            /// <summary>
            /// The members are numbered from 1 in declaration order, so ProjComponentScore is 7 and
            /// ActionDBComStringLength is 18. GetResultToDataTable writes this value into
            /// STATUS_CODE, so inserting or reordering members changes the codes that get exported.
            /// </summary>
            JobsComponentNum = 1,
            JobsComponentScore,
            JobsDbFieldNum,
            JobsDateDbFieldNum,
            JobsGlobalVariableSize,
            JobsStringLength,
            ProjComponentScore,
            ProjHighSpeedComponentScore,
            GlobalVariablesSize,
            LocalVariablesSize,
            DbFieldNemeLength,
            ProjectComponentNum,
            ProjectDbFieldNum,
            ArrayTagsComponentScore,
            JobsHighSpeedComponentScore,
            ActionDBComSqlCodeLength,
            ActionDBComDataFieldRecordSize,
            ActionDBComStringLength,
        }
	    #endregion Enums

        #region Classes

        /// <summary>
        /// データ量調査結果
        /// </summary>
        public class CheckResult
        {
            /// <summary>
            /// Each Calc method adds one record, except CalcComponentScore, which adds two. Only
            /// the ID fields that belong to a category are filled in. For example, JobID is set for
            /// the per-job categories and tableID only for DbFieldNemeLength. Every other ID field
            /// keeps its default of 0.
            /// </summary>
            public CalcCategory CalcCategory;   // 集計項目種別
            /// <summary>
            /// The field is long so that it can hold the long array-tag scores. Decimal variable
            /// sizes are cast to long before they are stored here, which drops any fraction.
            /// </summary>
            public long DataCount;              // データ量
            public bool IsNormal;               // 判定結果
            public ushort JobID;                // ジョブID
            public ushort tableID;              // テーブルID
            public ushort deviceTagID;          // 機器タグID
            public ushort actionID;             // アクションID
            /// <summary>
            /// This is true only for the second of the two ProjComponentScore records, the one
            /// compared against MAX_PROJ_COMPONENT_NUM_ARRAY. It stays false for every other
            /// record.
            /// </summary>
            public bool IsArrayTag;             // 配列タグ使用
        }
        #endregion Classes

        #region Constants
	    /// <summary>
	    /// Each TRIG_ON/TRIG_OFF pair is chosen by JobsHelper.IsTriggerBuffering. A buffered job is
	    /// allowed 8192 components, and any other job 20480.
	    /// </summary>
	    private static readonly int MAX_JOB_COMPONENT_NUM_TRIG_ON = 8 * 1024;
	    private static readonly int MAX_JOB_COMPONENT_NUM_TRIG_OFF = 20 * 1024;
	    private static readonly int MAX_JOB_COMPONENT_SCORE_TRIG_ON = 8 * 1024;
	    /// <summary>
	    /// For component score, the buffered limit is 8192 and the unbuffered limit is 46080.
	    /// </summary>
	    private static readonly int MAX_JOB_COMPONENT_SCORE_TRIG_OFF = 45 * 1024;
	    private static readonly int MAX_JOB_DATE_DB_FIELD_NUM = 50;
	    /// <summary>
	    /// Only the buffered case has a named DB field limit. CalcJobsDbFieldNum checks against it
	    /// when IsTriggerBuffering is true and reports code 9560 if it is exceeded.
	    /// </summary>
	    private static readonly int MAX_JOB_DB_FIELD_NUM_TRIG_ON = 8 * 1024;
	    private static readonly int MAX_JOB_GLOBAL_VARIABLE_SIZE = 1024;
	    private static readonly int MAX_JOB_STRING_LENGTH = 90000;
	    private static readonly int MAX_JOB_HIGHSPEED_COMPONENT_SCORE = 32 * 1024;
	    /// <summary>
	    /// The NON_ARRAY (131072) and ARRAY (2949120) limits are compared in CalcComponentScore
	    /// against entries 0 and 1 of the project component score array.
	    /// </summary>
	    private static readonly int MAX_PROJ_COMPONENT_NUM_NON_ARRAY = 128 * 1024;
        private static readonly int MAX_PROJ_COMPONENT_NUM_ARRAY = 2880 * 1024;
        private static readonly int MAX_PROJ_HIGHSPEED_COMPONENT_SCORE = 32 * 1024;
	    private static readonly int MAX_GLOBAL_VARIABLE_SIZE = 8 * 1024;
	    private static readonly int MAX_LOCAL_VARIABLE_SIZE = 2048;
	    private static readonly int MAX_FIELD_NAME_LENGTH = 16 * 1024;
	    private static readonly int MAX_PROJ_DB_FIELD_NUM = 64 * 1024;
	    /// <summary>
	    /// 32768 + 8192 = 40960. Only entry 1 of a device tag's score array is compared against
	    /// this value.
	    /// </summary>
	    private static readonly int MAX_ARRAYTAG_COMPONENT_SCORE = 32768 + 8192;
	    private static readonly int MAX_ACTIONDBCOM_SQL_CODE_LENGTH = 64000;
	    private static readonly int MAX_ACTIONDBCOM_SQL_DATA_FILEDRECORD_SIZE = 10 * 1024;
	    /// <summary>
	    /// Together with the two public constants below it, this sets the limit that
	    /// CalcActionDBComGetStringLength chooses by DB communication type.
	    /// </summary>
	    public static readonly int MAX_ACTIONDBCOM_INSERT_STRING_MAX_STRING_LENGTH = 10000;
	    public static readonly int MAX_ACTIONDBCOM_MULTI_INSERT_STRING_MAX_STRING_LENGTH = 20000;
	    public static readonly int MAX_ACTIONDBCOM_MULTI_SELECT_STRING_MAX_LENGTH = 90000;
		#endregion Constants

        #region Properties
        /// <summary>
        /// ジョブ集計項目リスト
        /// </summary>
        public List<CalcCategory> CalcCategorys
        {
            // This property has no getter. It must be set before any Check method is called,
            // because m_calcCategorys starts out null and every check calls Exists on it without a
            // null test. The list reference itself is stored, so later changes the caller makes to
            // that list affect the next check.
            set
            {
                m_calcCategorys = value;
            }

        }
        /// <summary>
        ///ジョブ番号
        /// </summary>
        public UInt16 JobID
        {
            // A value of 0 means every valid job. Any other value limits the per-job checks, and
            // the rebuild of reference data, to that job. The value stays set across later Check
            // calls until it is set again.
            set
            {
                m_jobID = value;
            }
      
        }

        /// <summary>
        /// アクセステーブル番号
        /// </summary>
        public UInt16 TableID
        {
            // A value of 0 makes the DbFieldNemeLength check walk every valid access table. Any
            // other value checks only that table.
            set
            {
                m_tableID = value;
            }
        }

        /// <summary>
        /// 機器タグID
        /// </summary>
        public UInt16 DeviceTagID
        {
            // A value of 0 makes the ArrayTagsComponentScore check walk every valid device tag.
            // Any other value checks only that tag.
            set
            {
                m_deviceTagID = value;
            }
        }

        /// <summary>
        /// アクションID
        /// </summary>
        public UInt16 ActionID
        {
            // Only the action DB communication checks read this value. With 0, they cover every DB
            // communication action of the selected job.
            set
            {
                m_actionID = value;
            }
        }

        /// <summary>
        /// The constructor replaces this initial instance with one built from the project data
        /// manager.
        /// </summary>
        private ErrorInfo m_errorInfo = new ErrorInfo();

        /// <summary>
        ///エラー情報を取得する
        /// </summary>
        public ErrorInfo ErrorInfo
        {
            // The entries are added by the last Check call. Each entry point calls Initialize
            // first, so errors from earlier calls are not kept.
            get { return m_errorInfo; }
        }

        #endregion Properties

        #region Fields
        private List<CalcCategory> m_calcCategorys; // 計算対象の調査項目
        private UInt16 m_jobID;                     // 計算対象のジョブID
        private UInt16 m_tableID;                   // 計算対象のテーブルID
        private UInt16 m_deviceTagID;               // 計算対象の機器タグID
        private UInt16 m_actionID;                  // 計算対象のアクションID
        /// <summary>
        /// The helpers created here, and in each Calc method, read project data through this
        /// manager.
        /// </summary>
        private ProjectDataManager m_projectDataManager;
        /// <summary>
        /// The cache is switched on at the start of each Check method and off again at the end.
        /// </summary>
        private ProjectDataCashe m_projectDataCache;
        // 機器タグごとの調査対象
        private Dictionary<UInt16, DataCountCalcInfo> m_jobsDataCountInfos;         // ジョブごとの調査対象リスト
        /// <summary>
        /// These lists are collected only when ActionDBComStringLength is requested. They are used
        /// to remove the stale per-action entries when a single job is rebuilt.
        /// </summary>
        private Dictionary<UInt16, List<ActionDataIds>> m_actionList;               // 機器タグに対応したアクションリスト
        /// <summary>
        /// The key is ActionDataIds.GetKeyValue(). GetStringLength for an action must compute the
        /// same key to find its entry.
        /// </summary>
        private Dictionary<UInt16, DataCountCalcInfo> m_actionssDataCountInfos;     // アクションごとの調査対象リスト
        /// <summary>
        /// This is rebuilt on every GetJobsDataCalcInfo run. It is filled only when
        /// ProjComponentScore is requested, as is m_serversDataCountInfo.
        /// </summary>
        private DataCountCalcInfo m_dbBuffersDataCountInfo;                         // DBバッファ対象の調査対象リスト
        private DataCountCalcInfo m_serversDataCountInfo;                           // DBサーバ対象の調査対象リスト
        // 調査項目ごとの調査結果
        private List<CheckResult> m_checkResults;                                   // データ量調査結果リスト
        // ヘルパークラス
        private DeviceTagsHelper m_deviceTagHelper;                                 // 機器タグヘルパー
        private GlobalVariablesHelper m_globalVariablesHelper;                      // グローバル変数ヘルパー
        private LocalVariablesHelper m_localVariablesHelper;                        // ローカル変数ヘルパー
        private SystemVariablesHelper m_systemVariablesHelper;                      // システム変数ヘルパー
        #endregion Fields

        #region Method
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDatamanager">プロジェクトデータ管理クラスのインスタンス</param>
        public DataCounter(ProjectDataManager projectDatamanager)
        {
            // The constructor starts every filter ID at 0, meaning all, and leaves m_calcCategorys
            // null until the CalcCategorys setter is used.
            m_projectDataManager = projectDatamanager;
            m_projectDataCache = projectDatamanager.ProjectDataCashe;
            m_errorInfo = new ErrorInfo(m_projectDataManager);
            m_jobID = 0;
            m_actionID = 0;
            m_tableID = 0;
            m_deviceTagID = 0;
            // 参照先
            m_jobsDataCountInfos =  new Dictionary<UInt16, DataCountCalcInfo>();
            m_dbBuffersDataCountInfo = new DataCountCalcInfo();
            m_serversDataCountInfo = new DataCountCalcInfo();
            m_checkResults = new List<CheckResult>();
            m_actionssDataCountInfos = new Dictionary<UInt16, DataCountCalcInfo>();
            m_actionList = new Dictionary<UInt16, List<ActionDataIds>>();
        }

        /// <summary>
        /// ジョブ情報を初期化する
        /// </summary>
        public void initializeJobsInfo()
        {
            // After this call, the next GetJobsDataCalcInfo run finds no cached job entries and
            // rebuilds every valid job. Action entries are still collected only for the targeted
            // job, or for all jobs when JobID is 0.
            m_jobsDataCountInfos = new Dictionary<UInt16, DataCountCalcInfo>();
            m_actionssDataCountInfos = new Dictionary<UInt16, DataCountCalcInfo>();
            m_actionList = new Dictionary<UInt16, List<ActionDataIds>>();
        }

       
        /// <summary>
        /// データ量を調査する
        /// </summary>
        /// <returns></returns>
        public bool CheckDataCount()
        {

            // Errors are cleared before the cache is turned on. The reference data must be built
            // before CreateHelper and CalcDataCount, because the Get methods index
            // m_jobsDataCountInfos and use the helper fields.
            m_errorInfo.Initialize();
            m_projectDataCache.OnCache();

            // ジョブデータの調査対象リストを作成する
            if (IsUsedJobsData())
            {
                // Only the job ID is passed, so actionID takes its default of 0 and every DB
                // communication action of the targeted job is collected again.
                GetJobsDataCalcInfo(m_jobID);
            }
            // The helpers are created anew on each check, after the reference data, so they read
            // project data while the cache is on.
            CreateHelper();

            // The result is true only when every requested check passes. m_checkResults holds one
            // record per check whatever the outcome.
            bool retValue = CalcDataCount();

            m_projectDataCache.OffCache();
            return retValue;
        }

        /// <summary>
        /// データ量調査結果リストを取得する
        /// </summary>
        /// <returns></returns>
        public List<CheckResult> GetResult()
        {
            return m_checkResults;
        }

        /// <summary>
        /// ステータス情報出力で出力を行う情報を取得する
        /// </summary>
        /// <returns></returns>
        public DataTable GetResultToDataTable()
        {
            DataTable dt = new DataTable();
            // CreateDataTable returns the table through its out parameter, which replaces the
            // empty instance created on the line above.
            TableDefinition.CreateDataTable((UInt16)2, "STATUS_CONTENT", out dt);

            // Each CheckResult becomes one row. The job, table, device-tag and action IDs are not
            // written out, so rows for different jobs with the same category can only be told
            // apart by their order.
            foreach (CheckResult result in m_checkResults)
            {
                DataRow row = dt.NewRow();
                // The enum value is stored as the status code, for example 7 for
                // ProjComponentScore.
                row["STATUS_CODE"] = result.CalcCategory;
                row["GET_CONTENT_NUM"] = result.DataCount;
                row["CHECK_RESULT"] = result.IsNormal;
                row["ARY_FG"] = result.IsArrayTag;
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// These four helpers back the size and string-length lookups used by the Get methods.
        /// Every Calc path that reads them must run after this method.
        /// </summary>
        private void CreateHelper()
        {
            m_deviceTagHelper = new DeviceTagsHelper(m_projectDataManager);
            m_globalVariablesHelper = new GlobalVariablesHelper(m_projectDataManager);
            m_localVariablesHelper = new LocalVariablesHelper(m_projectDataManager);
            m_systemVariablesHelper = new SystemVariablesHelper(m_projectDataManager);
        }

        /// <summary>
        /// When jobID is non-zero, only that job's entries, and the action entries listed for it,
        /// are dropped and rebuilt. The loop below skips jobs that still have an entry. When jobID
        /// is 0, all three dictionaries are recreated, so every valid job is rebuilt.
        /// </summary>
        private void GetJobsDataCalcInfo(UInt16 jobID = 0, UInt16 actionID = 0)
        {
            // 全てのジョブとデータベースバッファ及びDBサーバーを対象とする
            if (jobID != 0)
            {
                // Removing the entry is what makes the loop rebuild this job. Entries for other
                // jobs stay as the earlier call left them.
                m_jobsDataCountInfos.Remove(jobID);
                if (m_actionList.ContainsKey(jobID))
                {
                    if (actionID != 0)
                    {
                        // A single action is removed by a key built with routine type code 2.
                        // Every listed action is removed only when actionID is 0.
                        m_actionssDataCountInfos.Remove(new ActionDataIds(jobID, 2, actionID).GetKeyValue());
                    }
                    else
                    {
                        List<ActionDataIds> actionList = m_actionList[jobID];
                        foreach (ActionDataIds actionData in actionList)
                        {
                            m_actionssDataCountInfos.Remove(actionData.GetKeyValue());
                        }
                    }

                }
                // The action list for the job is removed either way. The rebuild loop adds it
                // again with Add, which would throw if the key were still present.
                m_actionList.Remove(jobID);
            }
            else
            {
                m_jobsDataCountInfos = new Dictionary<UInt16, DataCountCalcInfo>();
                m_actionssDataCountInfos = new Dictionary<UInt16, DataCountCalcInfo>();
                m_actionList = new Dictionary<UInt16, List<ActionDataIds>>();
            }
            // One IJobsHelper list and one IActionsHelper list are built once per call and reused
            // for every job and action.
            var jobsHelpers = GetIJobsHelper(); // ジョブ配下の調査対象クラス
            var actionsHelpers = GetIActionsHelper(); // アクション配下の調査対象クラス
            var jobsHelper = new JobsHelper(m_projectDataManager);
            // This list decides which jobs get entries. A job that is no longer valid keeps any
            // earlier entry, but the Calc methods only visit valid job IDs.
            List<UInt16> jobIdList = jobsHelper.GetValidJobID();
            // 対象のジョブIDをリストアップする
            foreach (var targetDataJobId in jobIdList)
            {
                // An existing entry is reused as it is. This is how a single-job check avoids
                // rescanning every other job.
                if (!m_jobsDataCountInfos.ContainsKey(targetDataJobId))
                {
                    m_jobsDataCountInfos.Add(targetDataJobId, new DataCountCalcInfo());

                    // Each helper fills its own DataCountCalcInfo, which is then merged into the
                    // job's entry with Add. The job's entry therefore combines the references from
                    // all six helpers.
                    foreach (var helper in jobsHelpers)
                    {
                        var dataCountCalcInfo = new DataCountCalcInfo();
                        // ジョブの調査対象リストを更新する
                        helper.GetDataCountCalcInfo(targetDataJobId, dataCountCalcInfo);
                        m_jobsDataCountInfos[targetDataJobId].Add(dataCountCalcInfo);
                    }
                    // DB通信文字数データ量を調査対象リストにいれるか
                    if (m_calcCategorys.Contains(CalcCategory.ActionDBComStringLength))
                    {
                        // When a single job is being rebuilt, other jobs that are newly added in
                        // this loop get no action entries.
                        if (jobID == 0 || jobID == targetDataJobId)
                        {
                            var actionList = new ActionsHelper(m_projectDataManager).GetValidDBCommunicationsActionID(targetDataJobId);
                            m_actionList.Add(targetDataJobId, actionList);

                            foreach (ActionDataIds actions in actionList)
                            {
                                // An action ID of 0 collects every DB communication action of the
                                // job. Any other value collects only that action.
                                if (actionID == 0 || actionID == actions.ActionID)
                                {
                                    m_actionssDataCountInfos.Add(actions.GetKeyValue(), new DataCountCalcInfo());
                                    // ジョブ配下の各インタフェースのアクションIDを指定して、アクション配下の調査対象リストを更新する
                                    foreach (var helper in actionsHelpers)
                                    {
                                        var dataCountCalcInfo = new DataCountCalcInfo();
                                        // アクションの調査対象リストを更新する
                                        helper.GetDataCountCalcInfo(actions.JobID, actions.RoutinTypeCode,
                                                                    actions.ActionID, dataCountCalcInfo);
                                        m_actionssDataCountInfos[actions.GetKeyValue()].Add(dataCountCalcInfo);
                                    }
                                }
                            }  
                        }
                    }
                }
            }

            // DBバッファの調査対象リストを更新する
            {
                // The DB buffer data is recreated on every run and not cached like the job data.
                // Without ProjComponentScore it stays empty.
                m_dbBuffersDataCountInfo = new DataCountCalcInfo();

                if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.ProjComponentScore)))
                {
                    // The constructor receives the requested categories, unlike the per-job
                    // DataCountCalcInfo objects, which are created without arguments.
                    var addList = new DataCountCalcInfo(m_calcCategorys);
                    var helper = new DbBuffersHelper(m_projectDataManager);

                    helper.GetDataCountCalcInfo(addList);
                    m_dbBuffersDataCountInfo.Add(addList);
                }
            }

            // DBサーバーの調査対象リストを更新する
            {
                m_serversDataCountInfo = new DataCountCalcInfo();

                if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.ProjComponentScore)))
                {
                    // The server data is built in the same way as the DB buffer data. It feeds
                    // only GetComponentsScore for the whole project.
                    var addList = new DataCountCalcInfo(m_calcCategorys);
                    var helper = new ServersHelper(m_projectDataManager);
                    helper.GetDataCountCalcInfo(addList);
                    m_serversDataCountInfo.Add(addList);
                }
            }
        }

        /// <summary>
        /// データ量集計を行う
        /// </summary>
        /// <returns></returns>
        private bool CalcDataCount()
        {
            // 集計結果
            bool isChecked = true;
            // 使用しているメモリ量リスト
            m_checkResults = new List<CheckResult>();

            // ジョブの集計を行うか
            if (IsCalcJobsData())
            {
                // ジョブ情報
                List<UInt16> jobIdList = new JobsHelper(m_projectDataManager).GetValidJobID();

                // The per-job checks visit valid jobs only, and all of them when m_jobID is 0.
                foreach (UInt16 jobID in jobIdList)
                {
                    if (m_jobID == 0 || jobID == m_jobID)
                    {
                        // The compound &= always runs the check on its right-hand side. A job that
                        // fails therefore does not stop later jobs from being measured and
                        // recorded.
                        isChecked &= CalcJobsData(jobID);
                    }
                }
            }

            // プロジェクト全体の集計を行うか
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.ProjComponentScore)))
            {
                // The project-level checks run after the per-job pass and in a fixed order, which
                // is the order of their records in m_checkResults.
                isChecked &= CalcComponentScore();
            }
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.ProjHighSpeedComponentScore)))
            {
                isChecked &= CalcHighSpeedComponetScore();
            }
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.GlobalVariablesSize)))
            {
                isChecked &= CalcGlobalVariableSize();
            }
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.LocalVariablesSize)))
            {
                isChecked &= CalcLocalVariablesSize();
            }
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.DbFieldNemeLength)))
            {
                List<UInt16> tableIdList;

                // With TableID 0, every valid access table gets its own record and its own
                // possible 9025 error.
                if (m_tableID == 0)
                {
                    tableIdList = new AccessTablesHelper(m_projectDataManager).GetValidTableID();
                }
                else
                {
                    tableIdList = new List<UInt16> { m_tableID };
                }
                foreach (UInt16 tableID in tableIdList)
                {
                    isChecked &= CalcFieldNameLength(tableID);
                }
            }
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.ProjectComponentNum)))
            {
                isChecked &= CalcComponentNum();
            }
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.ProjectDbFieldNum)))
            {
                isChecked &= CalcDbFieldNum();
            }
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.ArrayTagsComponentScore)))
            {
                List<UInt16> deviceTagIdList;

                // With DeviceTagID 0, every valid device tag is measured, whether or not it is an
                // array tag. Each one produces a record.
                if (m_deviceTagID == 0)
                {
                    deviceTagIdList = new DeviceTagsHelper(m_projectDataManager).GetValidDeviceTagID();
                }
                else
                {
                    deviceTagIdList = new List<UInt16> { m_deviceTagID };
                }
                foreach (UInt16 deviceTagID in deviceTagIdList)
                {
                    isChecked &= CalcArrayTagComponentScore(deviceTagID);
                }
            }
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.ActionDBComDataFieldRecordSize)))
            {
                // The filter IDs are passed through as they are, so 0 reaches
                // ActionsHelper.GetDataFieldRecordSize unchanged.
                isChecked &= CalcActionDBComSqlDataFieldRecordSize(m_jobID, m_actionID);
            }
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.ActionDBComStringLength)))
            {
                // The string-length check takes the same filters. A job ID of 0 makes its
                // action-ID filter meaningless for error reporting, as its parameter comment
                // states.
                isChecked &= CalcActionDBComGetStringLength(m_jobID, m_actionID);
            }
            return isChecked;
        }

        /// <summary>
        /// ジョブのデータ量集計を行う
        /// </summary>
        /// <param name="jobID">集計対象のジョブID</param>
        /// <returns>true：正常、false：異常</returns>
        private bool CalcJobsData(UInt16 jobID)
        {
            // Each requested per-job category adds one record for this job. The result is the AND
            // of all of them.
            bool isChecked = true;

            // ジョブ配下のコンポーネント数を取得し、
            // ジョブの定数「ジョブ用コンポーネントエレメント数」と照らし合わせる
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.JobsComponentNum)))
            {
                isChecked &= CalcJobsComponentNum(jobID);
            }

            // ジョブ配下のコンポーネントスコアを取得し、
            // ジョブの定数「ジョブ用コンポーネントスコア」と照らし合わせる
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.JobsComponentScore)))
            {
                isChecked &= CalcJobsComponentScore(jobID);
            }

            // ジョブ配下のDB項目名数（日時型以外）を取得し、
            // ジョブの定数「ジョブ用アクセステーブルフィールド数」と照らし合わせる
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.JobsDbFieldNum)))
            {
                isChecked &= CalcJobsDbFieldNum(jobID);
            }

            // ジョブ配下のDB項目名数（日時型に限る）を取得し、
            // ジョブの定数「ジョブ用コンポーネント日時型フィールド数」と照らし合わせる
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.JobsDateDbFieldNum)))
            {
                isChecked &= CalcJobsDateDbFieldNum(jobID);
            }

            // ジョブ配下のグローバル変数総容量を取得し、
            // ジョブの定数「ジョブ用グローバル変数総容量」と照らし合わせる
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.JobsGlobalVariableSize)))
            {
                isChecked &= CalcJobsGlobalVariableSize(jobID);
            }

            // ジョブ配下の文字列総数を取得し、
            // ジョブの定数「ジョブ用コンポーネント文字列長さ」と照らし合わせる
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.JobsStringLength)))
            {
                isChecked &= CalcJobsStringLength(jobID);
            }

            // ジョブ配下で使用する高速アクセスコンポーネントのスコアを取得し、
            // ジョブの定数「ジョブ用高速アクセスコンポーネントスコア」と照らし合わせる
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.JobsHighSpeedComponentScore)))
            {
                isChecked &= CalcJobsHighSpeedComponentScore(jobID);
            }


            return isChecked;
        }

        /// <summary>
        /// ジョブ配下のコンポーネント数を取得し、
        /// ジョブの定数「ジョブ用コンポーネントエレメント数」と照らし合わせる
        /// </summary>
        /// <param name="jobID">コンポーネント数を測定するジョブID</param>
        /// <returns>true：正常、false：異常</returns>
        private bool CalcJobsComponentNum(UInt16 jobID)
        {
            // The JobsHelper is used both to choose the limit and to build an error entry that
            // carries this job's location.
            JobsHelper jobsHelper = new JobsHelper(m_projectDataManager);
            // コンポーネントエレメント数を取得
            Int32 calcValue = GetComponentsNum(jobID);


            // ジョブに対するトリガ条件が存在するか
            int max;
            int failedTestCode;
            // For example, a job with 10000 distinct components fails with code 9557 when it is
            // trigger-buffered (limit 8192) and passes when it is not (limit 20480).
            if (jobsHelper.IsTriggerBuffering(jobID))
            {
                max = MAX_JOB_COMPONENT_NUM_TRIG_ON;
                failedTestCode = 9557;
            }
            else
            {
                max = MAX_JOB_COMPONENT_NUM_TRIG_OFF;
                failedTestCode = 9558;
            }
            // 判定
            bool isChecked = max >= calcValue;
            // 異常情報として保管
            if (!isChecked)
            {
                // The error is recorded against this job. The record below is added whether or not
                // the check passed.
                m_errorInfo.Add(jobsHelper.CreateErrorInfo(jobID, failedTestCode));

            }
            // ジョブ配下の機器タグ情報をデータ量リストに保管
            CheckResult calcResult = new CheckResult();
            calcResult.CalcCategory = CalcCategory.JobsComponentNum;
            calcResult.DataCount = calcValue;
            calcResult.IsNormal = isChecked;
            calcResult.JobID = jobID;

            m_checkResults.Add(calcResult);

            return isChecked;
        }

        /// <summary>
        /// ジョブ配下のコンポーネントスコアを取得し、ジョブの定数「ジョブ用コンポーネントスコア」と照らし合わせる
        /// </summary>
        /// <param name="jobID">コンポーネントスコアを測定するジョブID</param>
        /// <returns>true：正常、false：異常</returns>
        private bool CalcJobsComponentScore(UInt16 jobID)
        {
            // The score comes from the distinct component references of this job, summed over both
            // entries of GetDeviceMemoryScores.
            JobsHelper helper = new JobsHelper(m_projectDataManager);
            // コンポーネントスコアを取得
            Int32 calcValue = GetComponentsScore(jobID);


            // ジョブに対するトリガ条件が存在するか
            int max;
            int failedTestCode;
            // A buffered job allows a score of 8192 and fails with code 9555. Otherwise the limit
            // is 46080 and the error code is 9556.
            if (helper.IsTriggerBuffering(jobID))
            {
                max = MAX_JOB_COMPONENT_SCORE_TRIG_ON;
                failedTestCode = 9555;
            }
            else
            {
                max = MAX_JOB_COMPONENT_SCORE_TRIG_OFF;
                failedTestCode = 9556;
            }
            // 判定
            bool isChecked = max >= calcValue;
            // 異常情報として保管
            if (!isChecked)
            {
                m_errorInfo.Add(helper.CreateErrorInfo(jobID, failedTestCode));
            }
            // 算出結果を保管
            CheckResult calcResult = new CheckResult();
            calcResult.CalcCategory = CalcCategory.JobsComponentScore;
            calcResult.DataCount = calcValue;
            calcResult.IsNormal = isChecked;
            calcResult.JobID = jobID;
            m_checkResults.Add(calcResult);
            return isChecked;
        }

        /// <summary>
        /// ジョブ配下のDB項目名数（日時型に限る）を取得し、
        /// ジョブの定数「ジョブ用コンポーネント日時型フィールド数」と照らし合わせる
        /// </summary>
        /// <param name="jobID">DB項目名数（日時型に限る）を測定するジョブID</param>
        /// <returns>true：正常、false：異常</returns>
        private bool CalcJobsDateDbFieldNum(UInt16 jobID)
        {
            // DB項目名数（日時型に限る）を取得
            Int32 calcValue = GetDateDbFieldNum(jobID);


            // The limit is at most 50 date-type DB fields per job, and it applies whatever the
            // trigger setting.
            int max = MAX_JOB_DATE_DB_FIELD_NUM;
            // 判定
            bool isChecked = max >= calcValue;
            // 異常情報として保管
            if (!isChecked)
            {
                JobsHelper jobsHelper = new JobsHelper(this.m_projectDataManager);
                this.m_errorInfo.Add(jobsHelper.CreateErrorInfo(jobID, 9559));
            }
            // 算出結果を保管
            CheckResult calcResult = new CheckResult();
            calcResult.CalcCategory = CalcCategory.JobsDateDbFieldNum;
            calcResult.DataCount = calcValue;
            calcResult.IsNormal = isChecked;
            calcResult.JobID = jobID;
            m_checkResults.Add(calcResult);
            return isChecked;
        }

        /// <summary>
        /// ジョブ配下のDB項目名数（日時型以外）を取得し、
        /// ジョブの定数「ジョブ用アクセステーブルフィールド数」と照らし合わせる
        /// </summary>
        /// <param name="jobID">DB項目名数（日時型以外）を測定するジョブID</param>
        /// <returns>true：正常、false：異常</returns>
        private bool CalcJobsDbFieldNum(UInt16 jobID)
        {
            JobsHelper helper = new JobsHelper(m_projectDataManager);
            // DB項目名数（日時型以外）を取得
            Int32 calcValue = GetDbFieldNum(jobID);


            // ジョブに対するトリガ条件が存在するか
            int max;
            int failedTestCode;
            // Under trigger buffering, the count of non-date DB field references is compared with
            // 8192, and an excess is reported as 9560.
            if (helper.IsTriggerBuffering(jobID))
            {
                max = MAX_JOB_DB_FIELD_NUM_TRIG_ON;
                failedTestCode = 9560;
            }
            else
            {
                max = calcValue;
                failedTestCode = 9561;
            }
            // 判定
            bool isChecked = max >= calcValue;
            // 異常情報として保管
            if (!isChecked)
            {
                m_errorInfo.Add(helper.CreateErrorInfo(jobID, failedTestCode));
            }
            // 算出結果を保管
            CheckResult calcResult = new CheckResult();
            calcResult.CalcCategory = CalcCategory.JobsDbFieldNum;
            calcResult.DataCount = calcValue;
            calcResult.IsNormal = isChecked;
            calcResult.JobID = jobID;
            m_checkResults.Add(calcResult);
            return isChecked;
        }

        /// <summary>
        /// ジョブ配下のグローバル変数総容量を取得し、
        /// ジョブの定数「ジョブ用グローバル変数総容量」と照らし合わせる
        /// </summary>
        /// <param name="jobID">グローバル変数総容量を測定するジョブID</param>
        /// <returns>true：正常、false：異常</returns>
        private bool CalcJobsGlobalVariableSize(UInt16 jobID)
        {
            // グローバル変数総容量を取得
            Int32 calcValue = GetGlobalVariablesSize(jobID);


            // The limit is inclusive. For example, 1024 passes and 1025 adds error 9554.
            int max = MAX_JOB_GLOBAL_VARIABLE_SIZE;
            // 判定
            bool isChecked = max >= calcValue;
            // 異常情報として保管
            if (!isChecked)
            {
                JobsHelper jobsHelper = new JobsHelper(this.m_projectDataManager);
                this.m_errorInfo.Add(jobsHelper.CreateErrorInfo(jobID, 9554));
            }
            // 算出結果を保管
            CheckResult calcResult = new CheckResult();
            calcResult.CalcCategory = CalcCategory.JobsGlobalVariableSize;
            calcResult.DataCount = calcValue;
            calcResult.IsNormal = isChecked;
            calcResult.JobID = jobID;
            m_checkResults.Add(calcResult);
            return isChecked;
        }

        /// <summary>
        /// ジョブ配下の文字列総数を取得し、
        /// ジョブの定数「ジョブ用コンポーネント文字列長さ」と照らし合わせる
        /// </summary>
        /// <param name="jobID">文字列総数取得及びジョブの定数「ジョブ用コンポーネント文字列長さ」を測定するジョブID</param>
        /// <returns>true：正常、false：異常</returns>
        private bool CalcJobsStringLength(UInt16 jobID)
        {
            // 文字列総数を取得
            Int32 calcValue = GetStringLength(jobID);


            // The total comes from five sources in GetStringLength. For example, 90000 passes and
            // 90001 adds error 9553.
            int max = MAX_JOB_STRING_LENGTH;
            // 判定
            bool isChecked = max >= calcValue;
            // 異常情報として保管
            if (!isChecked)
            {
                JobsHelper jobsHelper = new JobsHelper(this.m_projectDataManager);
                this.m_errorInfo.Add(jobsHelper.CreateErrorInfo(jobID, 9553));
            }
            // ジョブ配下の機器タグ情報をデータ量リストに保管
            CheckResult calcResult = new CheckResult();
            calcResult.CalcCategory = CalcCategory.JobsStringLength;
            calcResult.DataCount = calcValue;
            calcResult.IsNormal = isChecked;
            calcResult.JobID = jobID;
            m_checkResults.Add(calcResult);

            return isChecked;
        }

        /// <summary>
        /// ジョブ配下で使用する高速アクセスコンポーネントのスコアを取得し、
        /// ジョブの定数「ジョブ用高速アクセスコンポーネントスコア」と照らし合わせる
        /// </summary>
        /// <param name="jobID">高速アクセスコンポーネントのスコアを測定するジョブID</param>
        /// <returns>true：正常、false：異常</returns>
        private bool CalcJobsHighSpeedComponentScore(UInt16 jobID)
        {
            // The high-speed score is checked against 32768, and an excess adds error 9562 for the
            // job.
            JobsHelper helper = new JobsHelper(m_projectDataManager);
            // 高速アクセスコンポーネントのスコアを取得
            Int32 calcValue = GetJobsHighSpeedComponentScore(jobID);

            // 判定
            bool isChecked = MAX_JOB_HIGHSPEED_COMPONENT_SCORE >= calcValue;
            // 異常情報として保管
            if (!isChecked)
            {
                m_errorInfo.Add(helper.CreateErrorInfo(jobID, 9562));
            }
            // 算出結果を保管
            CheckResult calcResult = new CheckResult();
            calcResult.CalcCategory = CalcCategory.JobsHighSpeedComponentScore;
            calcResult.DataCount = calcValue;
            calcResult.IsNormal = isChecked;
            calcResult.JobID = jobID;
            m_checkResults.Add(calcResult);


            return isChecked;
        }

        /// <summary>
        /// プロジェクト配下のコンポーネント数を取得し、データ量リストに保管する
        /// </summary>
        /// <returns>true：正常</returns>
        private bool CalcComponentNum()
        {
            // コンポーネントエレメント数を取得
            Int32 calcValue = m_deviceTagHelper.GetComponentCount();

            // 異常情報は発生しない

            // ジョブ配下の機器タグ情報をデータ量リストに保管
            CheckResult calcResult = new CheckResult();
            // The project component count has no limit here. It is only reported, so this record
            // is always normal.
            calcResult.CalcCategory = CalcCategory.ProjectComponentNum;
            calcResult.DataCount = calcValue;
            calcResult.IsNormal = true;
            m_checkResults.Add(calcResult);

            return true;
        }

        /// <summary>
        /// プロジェクト配下のDB項目名数を取得し、
        /// プロジェクトの定数「プロジェクト用アクセステーブルフィールド数」と照らし合わせる
        /// </summary>
        /// <returns>true：正常、false：異常</returns>
        private bool CalcDbFieldNum()
        {
            // DB項目名数を取得
            Int32 calcValue = GetDbFieldNum();
            // 判定
            bool isChecked = MAX_PROJ_DB_FIELD_NUM >= calcValue;
            // 異常情報として保管
            if (!isChecked)
            {
                
                // Project-level errors carry no location, so the object argument is null and the
                // text is an empty string.
                m_errorInfo.Add(9748, null, string.Empty);
            }



            // ジョブ配下の機器タグ情報をデータ量リストに保管
            CheckResult calcResult = new CheckResult();
            calcResult.CalcCategory = CalcCategory.ProjectDbFieldNum;
            calcResult.DataCount = calcValue;
            calcResult.IsNormal = isChecked;
            m_checkResults.Add(calcResult);

            return isChecked;
        }

        /// <summary>
        /// プロジェクト配下のコンポーネントスコアを取得し、
        /// プロジェクトの定数「プロジェクト用コンポーネントスコア（配列タグ非使用）」と照らし合わせる
        /// プロジェクトの定数「プロジェクト用コンポーネントスコア（配列タグ使用）」と照らし合わせる
        /// </summary>
        /// <returns>true：正常、false：異常</returns>
        private bool CalcComponentScore()
        {
            // コンポーネントスコアを取得
            Int32[] calcValue = GetComponentsScore();
            // 判定
            bool[] isChecked = new bool[] { true, true };

            // The comparison is strict, so a score equal to the limit passes. For example, 131072
            // passes and 131073 adds error 9745.
            if (MAX_PROJ_COMPONENT_NUM_NON_ARRAY < calcValue[0])
            {
                isChecked[0] = false;
                // 異常情報として保管
                this.m_errorInfo.Add(9745, null, string.Empty);
            }

            if (MAX_PROJ_COMPONENT_NUM_ARRAY < calcValue[1])
            {
                isChecked[1] = false;
                // 異常情報として保管
                this.m_errorInfo.Add(9746, null, string.Empty);
            }

            // ジョブ配下の機器タグ情報をデータ量リストに保管
            for (int k = 0; k < calcValue.Length; k++)
            {
                // The two entries become two records with the same category. Index 1 is flagged as
                // array-tag usage, matching the 2949120 limit and error 9746.
                CheckResult calcResult = new CheckResult();
                calcResult.CalcCategory = CalcCategory.ProjComponentScore;
                calcResult.DataCount = calcValue[k];
                calcResult.IsNormal = isChecked[k];
                calcResult.IsArrayTag = 1 == k;
                m_checkResults.Add(calcResult);
            }
            // Both flags are evaluated, and the check fails if either score is over its limit.
            return isChecked[0] & isChecked[1];
        }

        /// <summary>
        /// 指定した配列タグ配下のスコアを取得し、
        /// プロジェクトの定数「プロジェクト用コンポーネントスコア（配列タグ使用）」と照らし合わせる
        /// </summary>
        /// <param name="deviceTagID">集計を行う機器タグのID</param>
        /// <returns>true：正常、false：異常</returns>
        private bool CalcArrayTagComponentScore(UInt16 deviceTagID)
        {
            // The helper is needed only to build the device-tag error entry. The score itself
            // comes from m_deviceTagHelper.
            DeviceTagsHelper helper = new DeviceTagsHelper(m_projectDataManager);
            // コンポーネントスコアを取得
            long[] calcValue = GetArrayTagComponentsScore(deviceTagID);

            // 判定
            bool isChecked = true;
            // Only entry 1 of the returned array is checked and recorded. For example, 40960
            // passes and 40961 adds error 8988 for this tag.
            if (MAX_ARRAYTAG_COMPONENT_SCORE < calcValue[1])
            {
                isChecked = false;
                // 異常情報として保管
                m_errorInfo.Add(helper.CreateErrorInfo(deviceTagID, 8988));
            }
            // ジョブ配下の機器タグ情報をデータ量リストに保管
            CheckResult calcResult = new CheckResult();
            calcResult.CalcCategory = CalcCategory.ArrayTagsComponentScore;
            calcResult.DataCount = calcValue[1];
            calcResult.deviceTagID = deviceTagID;
            calcResult.IsNormal = isChecked;
            m_checkResults.Add(calcResult);

            return isChecked;
        }

        /// <summary>
        /// プロジェクト配下で使用する高速アクセスコンポーネントのスコアを取得し、
        /// プロジェクトの定数「プロジェクト用高速アクセスコンポーネントスコア」と照らし合わせる
        /// </summary>
        /// <returns></returns>
        private bool CalcHighSpeedComponetScore()
        {
            // 高速アクセスコンポーネントのスコアを取得
            Int32 calcValue = GetHighSpeedComponentScore();
            // 判定
            bool isChecked = MAX_PROJ_HIGHSPEED_COMPONENT_SCORE >= calcValue;
            // 異常情報として保管
            if (!isChecked)
            {
                // The high-speed score for the whole project is compared with 32768. An excess
                // adds error 9747 without a location.
                m_errorInfo.Add(9747, null, string.Empty);
            }
            // ジョブ配下の機器タグ情報をデータ量リストに保管
            CheckResult calcResult = new CheckResult();
            calcResult.CalcCategory = CalcCategory.ProjHighSpeedComponentScore;
            calcResult.DataCount = calcValue;
            calcResult.IsNormal = isChecked;
            m_checkResults.Add(calcResult);


            return isChecked;
        }

        /// <summary>
        /// プロジェクト配下のグローバル変数総容量を取得し、
        /// プロジェクトの定数「プロジェクト用グローバル変数総容量」と
        /// 照らし合わせる
        /// </summary>
        /// <returns>true：正常、false：異常</returns>
        private bool CalcGlobalVariableSize()
        {
            // グローバル変数の容量を取得
            decimal calcValue = m_globalVariablesHelper.GetGlobalVariableSize();
            // 判定
            bool isChecked = MAX_GLOBAL_VARIABLE_SIZE >= calcValue;
            // 異常情報として保管
            if (!isChecked)
            {
                m_errorInfo.Add(9089, null, string.Empty);
            }
            // ジョブ配下の機器タグ情報をデータ量リストに保管
            CheckResult calcResult = new CheckResult();
            calcResult.CalcCategory = CalcCategory.GlobalVariablesSize;
            // The comparison above uses the full decimal value, but the record stores a truncated
            // long. For example, 8192.5 fails while being reported as 8192.
            calcResult.DataCount = (long)calcValue;
            calcResult.IsNormal = isChecked;
            m_checkResults.Add(calcResult);

            return isChecked;
        }

        /// <summary>
        /// プロジェクト配下のローカル変数総容量を取得し、
        /// プロジェクトの定数「プロジェクト用ローカル変数総容量」と照らし合わせる
        /// </summary>
        /// <returns>true：正常、false：異常</returns>
        private bool CalcLocalVariablesSize()
        {
            // ローカル変数の容量を取得
            decimal calcValue = m_localVariablesHelper.GetLocalVariableSize();
            // 判定
            bool isChecked = MAX_LOCAL_VARIABLE_SIZE >= calcValue;
            // 異常情報として保管
            if (!isChecked)
            {
                // The local variable total is compared with 2048 in decimal. An excess adds error
                // 9105 without a location.
                m_errorInfo.Add(9105, null, string.Empty);
            }
            // ジョブ配下の機器タグ情報をデータ量リストに保管
            CheckResult calcResult = new CheckResult();
            calcResult.CalcCategory = CalcCategory.LocalVariablesSize;
            calcResult.DataCount = (long)calcValue;
            calcResult.IsNormal = isChecked;
            m_checkResults.Add(calcResult);

            return isChecked;
        }

        /// <summary>
        /// 指定したアクセステーブルに登録されているフィールド名の長さを取得し、
        /// プロジェクトの定数「プロジェクト用アクセステーブルフィールド名総文字列長さ」と照らし合わせる
        /// </summary>
        /// <param name="tableID">対象のテーブルID</param>
        /// <returns>true：正常、false：異常</returns>
        private bool CalcFieldNameLength(UInt16 tableID)
        {
            // A new helper is created for each table. It gives the total field-name length and, on
            // failure, the table's error entry with code 9025.
            AccessTablesHelper helper = new AccessTablesHelper(m_projectDataManager);
            // フィールド名の長さを取得
            int calcValue = helper.GetDbFileNameLength(tableID);
            // 判定
            bool isChecked = MAX_FIELD_NAME_LENGTH >= calcValue;
            // 異常情報を保管
            if (!isChecked)
            {
                // The limit is 16384 characters per table, and a table of exactly that length
                // passes.
                m_errorInfo.Add(helper.CreateErrorInfo(tableID, 9025));
            }
            CheckResult calcResult = new CheckResult();
            calcResult.CalcCategory = CalcCategory.DbFieldNemeLength;
            calcResult.DataCount = calcValue;
            calcResult.tableID = tableID;
            calcResult.IsNormal = isChecked;
            m_checkResults.Add(calcResult);

            return isChecked;
        }

        /// <summary>
        /// 指定したアクションに登録されているSQLの長さを取得し、
        /// プロジェクトの定数「プロジェクト用DB通信実行アクションの総SQL長さ」と照らし合わせる
        /// </summary>
        /// <param name="jobID">データ量調査を実施するジョブID</param>
        /// <param name="actionID">データ量調査を実施するアクションID</param>
        /// <returns>true：正常、false：異常</returns>
        private bool CalcActionDBComSqlCodeLength(UInt16 jobID, UInt16 actionID)
        {
            ActionsHelper helper = new ActionsHelper(m_projectDataManager);
            // SQLの長さを取得
            int calcValue = helper.GetSqlTotalLength(jobID, actionID);
            // 判定
            bool isChecked = MAX_ACTIONDBCOM_SQL_CODE_LENGTH >= calcValue;
            // 異常情報を保管
            if (!isChecked)
            {
                JobsHelper jobsHelper = new JobsHelper(m_projectDataManager);
                m_errorInfo.Add(helper.CreateErrorInfo(jobID, actionID, 9238, 2));
            }
            // アクション単位のデータ量調査を行う場合は一つに絞った結果を集計する
            CheckResult calcResult = new CheckResult();
            calcResult.CalcCategory = CalcCategory.ActionDBComSqlCodeLength;
            calcResult.DataCount = calcValue;
            calcResult.IsNormal = isChecked;
            calcResult.JobID = jobID;
            m_checkResults.Add(calcResult);


            return isChecked;
        }


        /// <summary>
        /// 指定したアクションに登録されているSQLの長さを取得し、
        /// プロジェクトの定数「プロジェクト用DB通信実行アクションのSQL内データフィールド/レコード指定の最大数」と照らし合わせる
        /// </summary>
        /// <param name="jobID">データ量調査を実施するジョブID</param>
        /// <param name="actionID">データ量調査を実施するアクションID</param>
        /// <returns>true：正常、false：異常</returns>
        private bool CalcActionDBComSqlDataFieldRecordSize(UInt16 jobID, UInt16 actionID)
        {
            // The limit is 10240. On failure, the error entry is built from the job, the action
            // and the code 9498, with a routine type code of 2.
            ActionsHelper helper = new ActionsHelper(m_projectDataManager);

            // SQL内データフィールド/レコード指定の最大数を取得
            int calcValue = helper.GetDataFieldRecordSize(jobID, actionID);
            // 判定
            bool isChecked = MAX_ACTIONDBCOM_SQL_DATA_FILEDRECORD_SIZE >= calcValue;
            // 異常情報を保管
            if (!isChecked)
            {
                isChecked = false;
                m_errorInfo.Add(helper.CreateErrorInfo(jobID, actionID, 9498, 2));
            }

            // アクション単位のデータ量調査を行う場合は一つに絞った結果を集計する
            CheckResult calcResult = new CheckResult();
            calcResult.CalcCategory = CalcCategory.ActionDBComDataFieldRecordSize;
            calcResult.DataCount = calcValue;
            calcResult.IsNormal = isChecked;
            calcResult.JobID = jobID;
            calcResult.actionID = actionID;
            m_checkResults.Add(calcResult);
            return isChecked;
        }

        /// <summary>
        /// 指定したアクションに登録されている文字列の長さをを取得し、
        /// プロジェクトの定数「プロジェクト用DB通信実行アクションの文字列長さ」と照らし合わせる
        /// </summary>
        /// <param name="jobID">データ量調査を実施するジョブID、IDを指定しない場合はアクションID指定は無視</param>
        /// <param name="actionID">データ量調査を実施するアクションID、ジョブIDを指定しない場合は無視される</param>
        /// <returns>true：正常、false：異常</returns>
        private bool CalcActionDBComGetStringLength(UInt16 jobID, UInt16 actionID)
        {
            bool isChecked = true;
            // The number of errors at the start is used for the return value. This method reports
            // failure only when it has added at least one error.
            int countErrorInfo = m_errorInfo.Count();
            // The list of DB communication actions comes straight from ActionsHelper here, not
            // from m_actionList. An action without collected data still gets a record, measured as
            // 0.
            List<ActionDataIds> actionList = new ActionsHelper(m_projectDataManager).GetValidDBCommunicationsActionID(jobID);
            DbCommunicationsHelper helper = new DbCommunicationsHelper(m_projectDataManager);
            foreach (ActionDataIds actionData in actionList)
            {
                // An action ID of 0 checks every listed action. Each checked action gets its own
                // record.
                if (actionID == 0 || actionData.ActionID == actionID)
                {
                    int failedTestCode = 0;
                    int calcValue = GetStringLength(actionData.JobID, actionData.RoutinTypeCode, actionData.ActionID);

                    UInt16 dataCommunicationType = 0;
                    // The communication type read here selects the limit applied below.
                    helper.GetDbCommunication(actionData.JobID, actionData.RoutinTypeCode, actionData.ActionID, out dataCommunicationType);

                    const UInt16 DB_COMMUNICATION_TYPE_STORED_PROCEDURE = 6;
                    const UInt16 DB_COMMUNICATION_TYPE_MULTI_INSERT = 7;
                    const UInt16 DB_COMMUNICATION_TYPE_SELECT = 1;
                    const UInt16 DB_COMMUNICATION_TYPE_MULTI_SELECT = 5;

                    // 判定
                    isChecked = true;
                    // A stored-procedure action (type 6) is not limited. Its failedTestCode stays
                    // 0, so it always records a normal result.
                    if (DB_COMMUNICATION_TYPE_STORED_PROCEDURE != dataCommunicationType)
                    {
                        if (DB_COMMUNICATION_TYPE_MULTI_INSERT == dataCommunicationType)
                        {
                            // Limits: multi-insert 20000, select and multi-select 90000, and any
                            // other type but 6 (a stored procedure) 10000. All are inclusive.
                            isChecked = calcValue <= MAX_ACTIONDBCOM_MULTI_INSERT_STRING_MAX_STRING_LENGTH;
                            failedTestCode = 9242;
                        }
                        else if (DB_COMMUNICATION_TYPE_MULTI_SELECT == dataCommunicationType ||
                                 DB_COMMUNICATION_TYPE_SELECT == dataCommunicationType)
                        {
                            isChecked = calcValue <= MAX_ACTIONDBCOM_MULTI_SELECT_STRING_MAX_LENGTH;
                            failedTestCode = 9243;
                        }
                        else
                        {
                            isChecked = calcValue <= MAX_ACTIONDBCOM_INSERT_STRING_MAX_STRING_LENGTH;
                            failedTestCode = 9241;
                        }
                    }
                    // 異常情報を保管
                    if (!isChecked && failedTestCode != 0)
                    {
                        // When a single job and action are both given, the error carries no
                        // location. Otherwise it names the job, routine and action, so each
                        // failing action in a wider scan can be told apart.
                        if (jobID != 0 && actionID != 0)
                        {
                            m_errorInfo.Add(failedTestCode, null, string.Empty);
                        }
                        else
                        {
                            m_errorInfo.Add(helper.CreateErrorInfo(actionData.JobID,
                                                                   actionData.RoutinTypeCode,
                                                                   actionData.ActionID,
                                                                   failedTestCode));
                        }
                    }
                    // アクション単位のデータ量調査を行う場合は一つに絞った結果を集計する
                    CheckResult calcResult = new CheckResult();
                    // The record takes its job and action IDs from the action itself, so the
                    // records stay distinct when the filters are 0.
                    calcResult.CalcCategory = CalcCategory.ActionDBComStringLength;
                    calcResult.DataCount = calcValue;
                    calcResult.IsNormal = isChecked;
                    calcResult.JobID = actionData.JobID;
                    calcResult.actionID = actionData.ActionID;
                    m_checkResults.Add(calcResult);
                }
            }

            // 集計項目が一つでも異常であれば失敗を返す
            bool errorCountIsChange = m_errorInfo.Count() != countErrorInfo;
            // The result depends on the error count, not on the last value of isChecked. One
            // failing action therefore makes the whole check fail, even if later actions pass.
            return errorCountIsChange == false;
        }

        /// <summary>
        /// 指定したジョブ配下の参照先情報から、コンポーネントエレメント数を取得する
        /// </summary>
        /// <param name="jobID">コンポーネントエレメント数を取得するジョブのID</param>
        /// <returns>コンポーネントエレメント数</returns>
        private Int32 GetComponentsNum(UInt16 jobID)
        {
            // The dictionary indexer throws KeyNotFoundException when the job has no entry, which
            // is why IsUsedJobsData must have triggered GetJobsDataCalcInfo. Duplicate references
            // are removed before counting.
            var targetList = m_jobsDataCountInfos[jobID].ReferenceIDInfos;

            return CompornentsReferenceIDInfo.GetDistinctList(targetList).Count();
        }

        /// <summary>
        /// 指定したジョブ配下の参照先情報から、コンポーネントスコアを取得する
        /// </summary>
        /// <param name="jobID">コンポーネントスコアを取得するジョブのID</param>
        /// <returns>コンポーネントスコア</returns>
        private Int32 GetComponentsScore(UInt16 jobID)
        {
            var targetList = m_jobsDataCountInfos[jobID].ReferenceIDInfos;
            var calcDistinctList = CompornentsReferenceIDInfo.GetDistinctList(targetList);
            Int32[] memoryScore = m_deviceTagHelper.GetDeviceMemoryScores(calcDistinctList);

            // The two score entries are added together. Per job, array and non-array usage are not
            // told apart.
            return memoryScore[0] + memoryScore[1];
        }

        /// <summary>
        /// 指定したジョブ配下の参照先情報から、DB項目名数（日時型以外）を取得する
        /// </summary>
        /// <param name="jobID">DB項目名取得対象ジョブのID</param>
        /// <returns>DB項目名数</returns>
        private Int32 GetDbFieldNum(UInt16 jobID)
        {
            // This counts the raw DB field references of the job, without removing duplicates.
            return m_jobsDataCountInfos[jobID].DbFieldReferenceIDInfos.Count();
        }

        /// <summary>
        /// 指定したジョブ配下の参照先情報から、DB項目名数（日時型に限る）を取得する
        /// </summary>
        /// <param name="jobID">DB項目名取得対象ジョブのID</param>
        /// <returns>DB項目名数</returns>
        private Int32 GetDateDbFieldNum(UInt16 jobID)
        {
            return m_jobsDataCountInfos[jobID].DateDbFieldReferenceIDInfos.Count();
        }

        /// <summary>
        /// 指定したジョブ配下の参照先情報から、グローバル変数総容量を取得する
        /// </summary>
        /// <param name="jobID">グローバル変数総容量取得対象ジョブのID</param>
        /// <returns>グローバル変数総容量</returns>
        private Int32 GetGlobalVariablesSize(UInt16 jobID)
        {
            var targetList = m_jobsDataCountInfos[jobID].ReferenceIDInfos;
            var calcDistinctList = GlobalVariablesReferenceIDInfo.GetDistinctList(targetList);

            // The helper's size is truncated to int before it is compared with
            // MAX_JOB_GLOBAL_VARIABLE_SIZE.
            return (int)(m_globalVariablesHelper.GetGlobalVariableSize(calcDistinctList));
        }

        /// <summary>
        /// 指定したジョブ配下の参照先情報から、文字列総数を取得する
        /// </summary>
        /// <param name="jobID">文字列総数取得対象ジョブのID</param>
        /// <returns>文字列総数</returns>
        private Int32 GetStringLength(UInt16 jobID)
        {
            // The string total adds together system, global and local variable strings, component
            // strings and the StringLength already collected for the job. None of the lists is
            // de-duplicated across these sources.
            Int32 calcValue = 0;

            var targetList = m_jobsDataCountInfos[jobID].ReferenceIDInfos;
            // システム変数より取得
            List<SystemVariablesReferenceIDInfo> systemVariableReferenceList = SystemVariablesReferenceIDInfo.GetList(targetList);
            calcValue += m_systemVariablesHelper.GetSystemVariablesStringSize(systemVariableReferenceList);
            // グローバル変数より取得
            List<GlobalVariablesReferenceIDInfo> globalVariableReferenceList = GlobalVariablesReferenceIDInfo.GetList(targetList);
            calcValue += m_globalVariablesHelper.GetGlobalVariablesStringSize(globalVariableReferenceList);
            // ローカル変数より取得
            List<LocalVariablesReferenceIDInfo> localVariableReferenceList = LocalVariablesReferenceIDInfo.GetList(targetList);
            calcValue += m_localVariablesHelper.GetLocalVariablesStringSize(localVariableReferenceList);
            // 機器タグより取得
            List<CompornentsReferenceIDInfo> referenceList = CompornentsReferenceIDInfo.GetList(targetList);
            calcValue += m_deviceTagHelper.GetComponentsStringSize(referenceList);
            //スプレッドシート処理より取得
            calcValue += m_jobsDataCountInfos[jobID].StringLength;


            return calcValue;
        }

        /// <summary>
        /// 指定したジョブ、アクション配下の参照先情報から、文字列総数を取得する
        /// </summary>
        /// <param name="jobID">アクションが所属するジョブID</param>
        /// <param name="routinTypeCode">ルーティンコード</param>
        /// <param name="actionID">文字列総数取得対象アクションのID</param>
        /// <returns>文字列総数</returns>
        private Int32 GetStringLength(UInt16 jobID, UInt16 routinTypeCode, UInt16 actionID)
        {
            Int32 calcValue = 0;

            // The key is built as jobID*1000 + routinTypeCode*100 + actionID. For example, job 3,
            // routine 2 and action 5 give 3205. It must equal the GetKeyValue() key that
            // GetJobsDataCalcInfo stored.
            UInt16 key = (UInt16)(jobID * 1000 + routinTypeCode * 100 + actionID);

            // An action with no collected entry adds 0 here. Such an action always passes the
            // string-length limits.
            if (!m_actionssDataCountInfos.ContainsKey(key))
            {
                return calcValue;
            }

            // The sum is formed in the same way as for a job, but from the action's own reference
            // list and StringLength.
            var targetList = m_actionssDataCountInfos[key].ReferenceIDInfos;
            // システム変数より取得
            List<SystemVariablesReferenceIDInfo> systemVariableReferenceList = SystemVariablesReferenceIDInfo.GetList(targetList);
            calcValue += m_systemVariablesHelper.GetSystemVariablesStringSize(systemVariableReferenceList);
            // グローバル変数より取得
            List<GlobalVariablesReferenceIDInfo> globalVariableReferenceList = GlobalVariablesReferenceIDInfo.GetList(targetList);
            calcValue += m_globalVariablesHelper.GetGlobalVariablesStringSize(globalVariableReferenceList);
            // ローカル変数より取得
            List<LocalVariablesReferenceIDInfo> localVariableReferenceList = LocalVariablesReferenceIDInfo.GetList(targetList);
            calcValue += m_localVariablesHelper.GetLocalVariablesStringSize(localVariableReferenceList);
            // 機器タグより取得
            List<CompornentsReferenceIDInfo> referenceList = CompornentsReferenceIDInfo.GetList(targetList);
            calcValue += m_deviceTagHelper.GetComponentsStringSize(referenceList);
            //スプレッドシート処理より取得
            calcValue += m_actionssDataCountInfos[key].StringLength;

            return calcValue;
        }

        /// <summary>
        /// 指定したジョブ配下で使用する高速アクセスコンポーネントのスコアを取得する
        /// </summary>
        /// <param name="jobID">高速アクセスコンポーネントスコア取得対象ジョブのID</param>
        /// <returns>高速アクセスコンポーネントスコア</returns>
        private Int32 GetJobsHighSpeedComponentScore(UInt16 jobID)
        {
            // Only the job's high-speed references are used. They are de-duplicated and both score
            // entries are summed, as in GetComponentsScore for a job.
            var targetList = m_jobsDataCountInfos[jobID].HighSpeedAccessReferenceIDInfos;
            var calcDistinctList = CompornentsReferenceIDInfo.GetDistinctList(targetList);
            Int32[] memoryScore = m_deviceTagHelper.GetDeviceMemoryScores(calcDistinctList);

            return memoryScore[0] + memoryScore[1];
        }

        /// <summary>
        /// プロジェクト配下のコンポーネントスコアを取得する
        /// </summary>
        /// <returns>プロジェクト配下のコンポーネントスコア</returns>
        private Int32[] GetComponentsScore()
        {
            // Each job's component references are de-duplicated on their own and then appended. A
            // component used by two jobs therefore appears twice in this list.
            var prjReferenceIdList = new List<CompornentsReferenceIDInfo>();

            var jobsHelper = new JobsHelper(m_projectDataManager);
            List<UInt16> jobIdList = jobsHelper.GetValidJobID();
            // ジョブごとのコンポーネント列挙
            foreach (var jobID in jobIdList)
            {
                var compReferenceList = CompornentsReferenceIDInfo.GetDistinctList(m_jobsDataCountInfos[jobID].ReferenceIDInfos);
                prjReferenceIdList.AddRange(compReferenceList);

            }
            // データベースバッファ及びデータベースサーバーのコンポーネントを列挙
            prjReferenceIdList.AddRange(CompornentsReferenceIDInfo.GetDistinctList(m_dbBuffersDataCountInfo.ReferenceIDInfos));
            // The server references are appended with GetList, without the de-duplication applied
            // to the jobs and DB buffers.
            prjReferenceIdList.AddRange(CompornentsReferenceIDInfo.GetList(m_serversDataCountInfo.ReferenceIDInfos));
            // プロジェクトに必要なメモリを列挙
            return m_deviceTagHelper.GetDeviceMemoryScores(prjReferenceIdList);
        }

        /// <summary>
        /// 指定した配列タグ配下のスコアを取得する
        /// </summary>
        /// <param name="deviceTagID">集計を行う機器タグのID</param>
        /// <returns>配列タグ配下のスコア</returns>
        private long[] GetArrayTagComponentsScore(UInt16 deviceTagID)
        {
            // The device-tag overload returns long scores, so this path does not go through the
            // Int32 arrays.
            return m_deviceTagHelper.GetDeviceMemoryScores(deviceTagID);
        }

        /// <summary>
        /// プロジェクト配下で使用する高速アクセスコンポーネントのスコアを取得する
        /// </summary>
        /// <returns>プロジェクト配下で使用する高速アクセスコンポーネントのスコア</returns>
        private Int32 GetHighSpeedComponentScore()
        {
            // The project high-speed score is built from every valid job's de-duplicated
            // high-speed references, whatever the JobID filter is.
            var prjReferenceIdList = new List<CompornentsReferenceIDInfo>();

            var jobsHelper = new JobsHelper(m_projectDataManager);
            List<UInt16> jobIdList = jobsHelper.GetValidJobID();
            // ジョブごとのコンポーネント列挙
            foreach (var jobID in jobIdList)
            {
                prjReferenceIdList.AddRange(CompornentsReferenceIDInfo.GetDistinctList(m_jobsDataCountInfos[jobID].HighSpeedAccessReferenceIDInfos));

            }
            // プロジェクトに必要なメモリを列挙
            Int32[] memoryScore = m_deviceTagHelper.GetDeviceMemoryScores(prjReferenceIdList);

            return memoryScore[0] + memoryScore[1];
        }

        /// <summary>
        /// ジョブ配下で使用するDB項目数（日時型以外）を取得する
        /// </summary>
        /// <returns>ジョブ配下で使用するDB項目数（日時型以外）</returns>
        private Int32 GetDbFieldNum()
        {
            // The DB field counts of all valid jobs are summed. This project total is compared
            // with 65536 in CalcDbFieldNum.
            Int32 calcValue = 0;

            var jobsHelper = new JobsHelper(m_projectDataManager);
            List<UInt16> jobIdList = jobsHelper.GetValidJobID();
            // ジョブごとのDB項目列挙
            foreach (var jobID in jobIdList)
            {
                calcValue += m_jobsDataCountInfos[jobID].DbFieldReferenceIDInfos.Count();
            }
            return calcValue;
        }



        /// <summary>
        /// When this returns false, GetJobsDataCalcInfo is skipped entirely. Checks such as
        /// ArrayTagsComponentScore or GlobalVariablesSize then run on helpers alone.
        /// </summary>
        private bool IsUsedJobsData()
        {
            bool retValue = false;
            // Project-level categories are included because GetComponentsScore,
            // GetHighSpeedComponentScore and GetDbFieldNum read per-job entries.
            if (m_calcCategorys.Exists(calcCategory
                => calcCategory.Equals(CalcCategory.JobsComponentNum)
                || calcCategory.Equals(CalcCategory.JobsComponentScore)
                || calcCategory.Equals(CalcCategory.JobsDateDbFieldNum)
                || calcCategory.Equals(CalcCategory.JobsDbFieldNum)
                || calcCategory.Equals(CalcCategory.JobsGlobalVariableSize)
                || calcCategory.Equals(CalcCategory.JobsStringLength)
                || calcCategory.Equals(CalcCategory.JobsHighSpeedComponentScore)
                || calcCategory.Equals(CalcCategory.ProjComponentScore)
                || calcCategory.Equals(CalcCategory.ProjHighSpeedComponentScore)
                || calcCategory.Equals(CalcCategory.ProjectDbFieldNum)
                || calcCategory.Equals(CalcCategory.ActionDBComStringLength)
                )
                )
            {
                retValue = true;
            }
            return retValue;
        }


        /// <summary>
        /// Decides whether the per-job pass in CalcDataCount runs, based on the requested per-job
        /// categories.
        /// </summary>
        private bool IsCalcJobsData()
        {
            // The project-level categories are left out, so a request that contains only them
            // skips the per-job loop in CalcDataCount.
            bool isCalc = false;
            // ジョブを対象とする集計項目が一つでもあれば集計を行う
            if (m_calcCategorys.Exists(calcCategory =>
                                       calcCategory.Equals(CalcCategory.JobsComponentNum) ||
                                       calcCategory.Equals(CalcCategory.JobsComponentScore) ||
                                       calcCategory.Equals(CalcCategory.JobsDateDbFieldNum) ||
                                       calcCategory.Equals(CalcCategory.JobsDbFieldNum) ||
                                       calcCategory.Equals(CalcCategory.JobsGlobalVariableSize) ||
                                       calcCategory.Equals(CalcCategory.JobsStringLength) ||
                                       calcCategory.Equals(CalcCategory.JobsHighSpeedComponentScore)
                                       )
                )
            {
                isCalc = true;
            }
            return isCalc;
        }


        /// <summary>
        /// Each of these six helpers adds its own references to every job's entry in
        /// GetJobsDataCalcInfo.
        /// </summary>
        private List<IJobsHelper> GetIJobsHelper() // ジョブ配下の調査対象クラス
        {
            var retList = new List<IJobsHelper>();

            retList.Add(new JobsHelper(m_projectDataManager));
            retList.Add(new TriggerConditionsHelper(m_projectDataManager));
            retList.Add(new ActionsHelper(m_projectDataManager));
            retList.Add(new DbCommunicationsHelper(m_projectDataManager));
            retList.Add(new OperationsHelper(m_projectDataManager));
            retList.Add(new ExternalCommunicationsHelper(m_projectDataManager));

            return retList;
        }

        /// <summary>
        /// These three helpers are called once per collected DB communication action, with its job,
        /// routine type and action ID.
        /// </summary>
        private List<IActionsHelper> GetIActionsHelper()
        {
            var retList = new List<IActionsHelper>();
            retList.Add(new DbCommunicationsHelper(m_projectDataManager));
            retList.Add(new OperationsHelper(m_projectDataManager));
            retList.Add(new ExternalCommunicationsHelper(m_projectDataManager));

            return retList;
        }

        #region 高速アクセスコンポーネントスコア検査
        private bool CalcHighCheckDataCount()
        {
            bool retVal = true;
            bool isNotMESFCFileCreate = false;
            int HighCheckDataCount = 8 * 1024;
            // 集計結果
            m_checkResults = new List<CheckResult>();
            // ジョブの集計を行うか
            if (IsCalcJobsData())
            {
                // ジョブ情報
                var jobsHelper = new JobsHelper(m_projectDataManager);
                List<UInt16> jobIdList = jobsHelper.GetValidJobID();
                foreach (var targetDataJobId in jobIdList)
                {
                    if (m_jobID == 0 || targetDataJobId == m_jobID)
                    {
                        if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.JobsHighSpeedComponentScore)))
                        {
                            var helper = new JobsHelper(m_projectDataManager);
                            int calcJobsHighSpeedComponentScore = GetJobsHighSpeedComponentScore(targetDataJobId);
                            if (calcJobsHighSpeedComponentScore > HighCheckDataCount)
                            {
                                isNotMESFCFileCreate = true;
                            }
                        }

                    }
                }
            }
            // プロジェクト全体の集計を行うか
            retVal = isNotMESFCFileCreate;

            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.ProjHighSpeedComponentScore)))
            {
                int calcValue = GetHighSpeedComponentScore();
                retVal &= calcValue > HighCheckDataCount;
            }
            return retVal;
        }

        /// <summary>
        /// The comparison is strict, so a project high-speed score of exactly 8192 gives false.
        /// </summary>
        private bool CalcProjHighSpeedComponetScore_8192()
        {

            int targetval = 8 * 1024;
            int val = GetHighSpeedComponentScore();
            // 判定
            bool isChecked = val > targetval;

            return isChecked;
        }

        /// <summary>
        /// This returns true only when the job's high-speed score is above 8192. For example, 8193
        /// gives true.
        /// </summary>
        private bool CalcJobsHighSpeedComponentScore_8192(UInt16 jobID)
        {
            JobsHelper helper = new JobsHelper(m_projectDataManager);
            int targetval = 8 * 1024;
            int val = GetJobsHighSpeedComponentScore(jobID);
            // 判定
            bool isChecked = val > targetval;

            return isChecked;
        }

        /// <summary>
        /// The result is false when JobsHighSpeedComponentScore is not requested, so the job loop
        /// in CalcHighSpeedDataCount finds nothing.
        /// </summary>
        private bool CalcHighSpeedJobsData(UInt16 jobID)
        {
            bool isChecked = false;
            // ジョブ配下の機器タグ情報をデータ量リストに保管
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.JobsHighSpeedComponentScore)))
            {
                isChecked = CalcJobsHighSpeedComponentScore_8192(jobID);
            }
            return isChecked;

        }

        /// <summary>
        /// The result is true when a targeted job, or else the project, has a high-speed score
        /// above 8192. This method adds no CheckResult records and no errors, and it leaves
        /// m_checkResults empty.
        /// </summary>
        private bool CalcHighSpeedDataCount()
        {
            bool isChecked = false;
            // 集計結果
            m_checkResults = new List<CheckResult>();
            // ジョブの集計を行うか
            List<UInt16> jobIdList = new JobsHelper(m_projectDataManager).GetValidJobID();

            foreach (UInt16 jobID in jobIdList)
            {
                if (m_jobID == 0 || jobID == m_jobID)
                {
                    if (CalcHighSpeedJobsData(jobID))
                    {
                        // The first job over the threshold returns at once. Later jobs and the
                        // project score are not evaluated.
                        return true;
                    }
                }
            }


            // プロジェクト全体の集計を行うか
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.ProjHighSpeedComponentScore)))
            {
                isChecked = CalcProjHighSpeedComponetScore_8192();
            }
            return isChecked;
        }

        /// <summary>
        /// 高速アクセスコンポーネントのスコアを検査する
        /// </summary>
        /// <returns></returns>
        public bool CheckHighSpeedCheck()
        {

            // This entry point follows the same setup and teardown order as CheckDataCount, but
            // its true result means a high-speed score is above 8192, not that every check passed.
            m_errorInfo.Initialize();
            m_projectDataCache.OnCache();

            // ジョブデータの調査対象リストを作成する
            if (IsUsedJobsData())
            {
                GetJobsDataCalcInfo(m_jobID);
            }
            CreateHelper();

            bool retValue = CalcHighSpeedDataCount();

            m_projectDataCache.OffCache();

            return retValue;



        }
        #endregion

        #region ジョブ文字列総数検査
        /// <summary>
        /// The result is true when any targeted job's total string length is over 2048.
        /// JobsStringLength must be among the requested categories, or the result is always false.
        /// </summary>
        public bool CheckJobsStringLength()
        {

            m_errorInfo.Initialize();
            m_projectDataCache.OnCache();

            // ジョブデータの調査対象リストを作成する
            if (IsUsedJobsData())
            {
                GetJobsDataCalcInfo(m_jobID);
            }
            CreateHelper();

            bool retValue = CalcJobsStringLength();

            m_projectDataCache.OffCache();

            return retValue;
        }
        /// <summary>
        /// This clears m_checkResults and stops at the first job over the threshold. It adds no
        /// records or errors.
        /// </summary>
        private bool CalcJobsStringLength()
        {
            bool isChecked = false;
            // 集計結果
            m_checkResults = new List<CheckResult>();
            // ジョブ情報
            List<UInt16> jobIdList = new JobsHelper(m_projectDataManager).GetValidJobID();

            foreach (UInt16 jobID in jobIdList)
            {
                if (m_jobID == 0 || jobID == m_jobID)
                {
                    if (CalcJobsDataCheck_2048(jobID))
                    {
                        isChecked = true;
                        break;
                    }
                }
            }

            return isChecked;
        }

        /// <summary>
        /// This guard keeps GetStringLength from running when the category was not requested,
        /// because job entries may not have been built then.
        /// </summary>
        private bool CalcJobsDataCheck_2048(UInt16 jobID)
        {
            bool isChecked = false;
            if (m_calcCategorys.Exists(calcCategory => calcCategory.Equals(CalcCategory.JobsStringLength)))
            {
                isChecked = CalcJobsStringLength_2048(jobID);
            }
            return isChecked;

        }

        /// <summary>
        /// ジョブ配下の文字列総数を取得し、2048を超えるか判定する
        /// </summary>
        /// <param name="jobID">文字列総数を測定するジョブID</param>
        /// <returns>true：超える、false：超えない</returns>
        private bool CalcJobsStringLength_2048(UInt16 jobID)
        {
            // 文字列総数を取得
            int calcValue = GetStringLength(jobID);


            // The comparison is strict. For example, a job total of 2048 gives false and 2049
            // gives true.
            int max = 1024 * 2;
            // 判定
            bool isChecked = calcValue > max;

            return isChecked;
        }
        #endregion

        #endregion Method
    }
}
