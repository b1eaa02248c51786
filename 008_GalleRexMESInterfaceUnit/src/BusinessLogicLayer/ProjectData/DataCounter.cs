/*
 * Checks a project's configuration against fixed capacity limits and records one result for each
 * measured quantity. A caller sets the categories to check, and optionally a job, table, device
 * tag or action ID where 0 means all, then calls CheckDataCount, CheckHighSpeedCheck or
 * CheckJobsStringLength. Each of these switches the project data cache on, gathers per-job
 * reference information into a dictionary keyed by job ID, creates the helpers, runs the checks
 * and switches the cache off. The Calc methods read that dictionary through the helpers, append
 * CheckResult entries and add error codes to ErrorInfo when a limit is exceeded. GetResult and
 * GetResultToDataTable expose the latest run's results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessLogicLayerCommon = GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using DataAccessLayerCommon = GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// データ数チェック
    /// </summary>
    internal class DataCounter
    {
        /// <summary>
        /// データ数チェック集計項目
        /// </summary>
        public enum CalcCategory : int
        {
            /// <summary>
            /// ジョブごとのデバイスメモリスコア数
            /// </summary>
            JobsComponentNum = 1,
            /// <summary>
            /// ジョブごとのデバイスメモリポイント数
            /// </summary>
            JobsComponentScore = 2,
            /// <summary>
            /// ジョブごとのDBフィールド数
            /// </summary>
            JobsDbFieldNum = 3,
            /// <summary>
            /// ジョブごとの日付DBフィールド数
            /// </summary>
            JobsDateDbFieldNum = 4,
            /// <summary>
            /// ジョブごとのグローバル変数サイズ
            /// </summary>
            JobsGlobalVariableSize = 5,
            /// <summary>
            /// ジョブごとの文字列サイズ
            /// </summary>
            JobsStringLength = 6,
            /// <summary>
            /// プロジェクトデバイスメモリスコア合計値
            ///（ジョブデバイスメモリスコアの最大＋配列ECOMタグ＋DBバッファのスコア＋サーバー接続のスコア）
            /// </summary>
            ProjComponentScore = 7,
            /// <summary>
            /// プロジェクトHighSpeed用デバイスメモリポイント
            /// </summary>
            ProjHighSpeedComponentScore = 8,
            /// <summary>
            /// プロジェクトグローバル変数サイズ
            /// </summary>
            GlobalVariablesSize = 9,
            /// <summary>
            /// プロジェクトローカル変数サイズ
            /// </summary>
            LocalVariablesSize = 10,
            /// <summary>
            /// テーブル項目名長
            /// </summary>
            DbFieldNemeLength = 11,
            /// <summary>
            /// プロジェクトデバイスメモリ数
            /// </summary>
            ProjectComponentNum = 12,
            /// <summary>
            /// プロジェクトDBフィールド数合計値
            /// </summary>
            ProjectDbFieldNum = 13,
            /// <summary>
            /// 配列ECOMタグのデバイスメモリスコア合計値
            /// </summary>
            ArrayTagsComponentScore = 14,
            /// <summary>
            /// ジョブごとのHighSpeedデバイスメモリポイント
            /// </summary>
            JobsHighSpeedComponentScore = 15,
            /// <summary>
            /// ACTION DB通信内のSQL文長　（＝ACTION DB通信内SQLコード文字列長＋ACTION DB通信内SELECTフィールドレコードサイズ）
            /// </summary>
            ActionDBComSqlCodeLength = 16,
            /// <summary>
            /// ACTION DB通信内SELECTフィールドレコードサイズ
            /// </summary>
            ActionDBComDataFieldRecordSize = 17,
            /// <summary>
            /// 文字列取得項目毎の文字数
            /// </summary>
            ActionDBComStringLength = 18,
        }

        /// <summary>
        /// チェック結果
        /// </summary>
        public class CheckResult
        {
            /// <summary>
            /// 集計項目
            /// </summary>
            public CalcCategory CalcCategory;
            /// <summary>
            /// データ数
            /// </summary>
            public long DataCount;
            /// <summary>
            /// 正常判定
            /// </summary>
            public bool IsNormal;
            /// <summary>
            /// ジョブID
            /// </summary>
            public ushort JobID;
            /// <summary>
            /// テーブルID
            /// </summary>
            public ushort tableID;
            /// <summary>
            /// デバイスタグ
            /// </summary>
            public ushort deviceTagID;
            /// <summary>
            /// アクションID
            /// </summary>
            public ushort actionID;
            /// <summary>
            /// 配列タグか
            /// </summary>
            public bool IsArrayTag;
        }

        /// <summary>
        /// ジョブごとのデバイスメモリ数の上限値（トリガあり）
        /// </summary>
        private static readonly int MAX_JOB_COMPONENT_NUM_TRIG_ON = 8192;
        /// <summary>
        /// ジョブごとのデバイスメモリ数の上限値（トリガなし）
        /// </summary>
        private static readonly int MAX_JOB_COMPONENT_NUM_TRIG_OFF = 20480;
        /// <summary>
        /// ジョブごとのデバイスメモリポイント数の上限値（トリガあり）
        /// </summary>
        private static readonly int MAX_JOB_COMPONENT_SCORE_TRIG_ON = 8192;
        /// <summary>
        /// ジョブごとのデバイスメモリポイント数の上限値（トリガなし）
        /// </summary>
        private static readonly int MAX_JOB_COMPONENT_SCORE_TRIG_OFF = 46080;
        /// <summary>
        /// ジョブごとの日付DBフィールド数の上限値
        /// </summary>
        private static readonly int MAX_JOB_DATE_DB_FIELD_NUM = 50;
        /// <summary>
        /// ジョブごとのDBフィールド数の上限値（トリガあり）
        /// </summary>
        private static readonly int MAX_JOB_DB_FIELD_NUM_TRIG_ON = 8192;
        /// <summary>
        /// ジョブごとのグローバル変数サイズの上限値
        /// </summary>
        private static readonly int MAX_JOB_GLOBAL_VARIABLE_SIZE = 1024;
        /// <summary>
        /// ジョブごとの文字列サイズの上限値
        /// </summary>
        private static readonly int MAX_JOB_STRING_LENGTH = 90000;
        /// <summary>
        /// ジョブごとのHighSpeed用デバイスメモリポイント数の上限値
        /// </summary>
        private static readonly int MAX_JOB_HIGHSPEED_COMPONENT_SCORE = 32768;
        /// <summary>
        /// プロジェクト配列でないECOMタグアドレスのデバイスメモリ数
        /// </summary>
        private static readonly int MAX_PROJ_COMPONENT_NUM_NON_ARRAY = 131072;
        /// <summary>
        /// プロジェクト配列のECOMタグアドレスのデバイスメモリ数
        /// </summary>
        private static readonly int MAX_PROJ_COMPONENT_NUM_ARRAY = 2949120;
        /// <summary>
        /// プロジェクトHighSpeed用デバイスメモリポイント数の上限値
        /// </summary>
        private static readonly int MAX_PROJ_HIGHSPEED_COMPONENT_SCORE = 32768;
        /// <summary>
        /// グローバル変数サイズの上限値
        /// </summary>
        private static readonly int MAX_GLOBAL_VARIABLE_SIZE = 8192;
        /// <summary>
        /// ローカル変数サイズの上限値
        /// </summary>
        private static readonly int MAX_LOCAL_VARIABLE_SIZE = 2048;
        /// <summary>
        /// プロジェクトDBフィールド名長の上限値(バイト)
        /// プロジェクトのDBフィールド名のバイト数合計単純加算。プロジェクトDBバッファ、下位サーバーリンクの項
        /// ではアドレス、コメント、データタイプなどもプロジェクトDBフィールド名長に含まれない。
        /// カラム係数計算書より。
        /// </summary>
        private static readonly int MAX_FIELD_NAME_LENGTH = 16384;
        /// <summary>
        /// プロジェクトDBフィールド数の上限値
        /// </summary>
        private static readonly int MAX_PROJ_DB_FIELD_NUM = 65536;
        /// <summary>
        /// 配列ECOMタグのデバイスメモリスコア上限値
        /// </summary>
        private static readonly int MAX_ARRAYTAG_COMPONENT_SCORE = 40960;
        /// <summary>
        /// ACTION DB通信内のSQL文長上限値
        /// </summary>
        private static readonly int MAX_ACTIONDBCOM_SQL_CODE_LENGTH = 64000;
        /// <summary>
        /// ACTION DB通信内のSELECTフィールドレコードサイズ上限値
        /// </summary>
        private static readonly int MAX_ACTIONDBCOM_SQL_DATA_FILEDRECORD_SIZE = 10240;
        /// <summary>
        /// ACTION DB通信内のSQL文長上限値
        /// </summary>
        public static readonly int MAX_ACTIONDBCOM_INSERT_STRING_MAX_STRING_LENGTH = 10000;
        /// <summary>
        /// ACTION DB通信内のSQL文長上限値
        /// </summary>
        public static readonly int MAX_ACTIONDBCOM_MULTI_INSERT_STRING_MAX_STRING_LENGTH = 20000;
        /// <summary>
        /// ACTION DB通信内のSQL文長上限値
        /// </summary>
        public static readonly int MAX_ACTIONDBCOM_MULTI_SELECT_STRING_MAX_LENGTH = 90000;

        /// <summary>
        /// 集計項目プロパティ
        /// </summary>
        public List<CalcCategory> CalcCategorys
        {
            // Must be assigned before any Check method runs, because every category test calls
            // Exists on this list and a null list throws NullReferenceException. The list is kept
            // by reference, so later changes the caller makes to it affect the next run.
            set { m_calcCategorys = value; }
        }
        /// <summary>
        /// ジョブID
        /// </summary>
        public ushort JobID
        {
            // Narrows the job-level checks, and the rebuild in GetJobsDataCalcInfo, to one job; 0
            // selects every valid job. The value is also passed unchanged as the job argument of
            // the ACTION DB checks.
            set { m_jobID = value; }
        }
        /// <summary>
        /// テーブルID
        /// </summary>
        public ushort TableID
        {
            // Limits the DbFieldNemeLength check to one table; with 0 every ID from
            // GetValidTableID is checked. A nonzero ID is used as given, without testing that the
            // table exists.
            set { m_tableID = value; }
        }
        /// <summary>
        /// デバイスタグID
        /// </summary>
        public ushort DeviceTagID
        {
            // Limits the ArrayTagsComponentScore check to one device tag; with 0 every ID returned
            // by GetValidDeviceTagID is checked.
            set { m_deviceTagID = value; }
        }
        /// <summary>
        /// アクションID
        /// </summary>
        public ushort ActionID
        {
            // Passed together with the job ID to the ACTION DB record-size and string-length
            // checks. Unlike the other IDs it is not tested against 0 here, so the helpers that
            // receive it decide what 0 means.
            set { m_actionID = value; }
        }
        /// <summary>
        /// エラー情報
        /// </summary>
        public BusinessLogicLayerCommon.ErrorInfo ErrorInfo
        {
            // Holds the error codes of failed checks. Each public Check method calls Initialize on
            // it first, so it reflects only the latest run.
            get { return m_errorInfo; }
        }

        private List<CalcCategory> m_calcCategorys;
        private ushort m_jobID;
        private ushort m_tableID;
        private ushort m_deviceTagID;
        private ushort m_actionID;

        /// <summary>
        /// The constructor replaces this with an instance built from the project data manager; this
        /// initializer only covers the field until that assignment.
        /// </summary>
        private BusinessLogicLayerCommon.ErrorInfo m_errorInfo = new BusinessLogicLayerCommon.ErrorInfo();

        private ProjectDataManager m_projectDataManager;

        /// <summary>
        /// The same cache object is turned on at the start and off at the end of each public Check
        /// method.
        /// </summary>
        private ProjectDataCashe m_projectDataCache;

        /// <summary>
        /// ジョブ毎のデータ数集計情報
        /// </summary>
        private Dictionary<ushort, DataCountCalcInfo> m_jobsDataCountInfos;

        /// <summary>
        /// DBバッファのデータ数集計情報
        /// </summary>
        private DataCountCalcInfo m_dbBuffersDataCountInfo;

        /// <summary>
        /// サーバー情報のデータ数集計情報
        /// </summary>
        private DataCountCalcInfo m_serversDataCountInfo;

        /// <summary>
        /// チェック結果
        /// </summary>
        private List<CheckResult> m_checkResults;

        /// <summary>
        /// ヘルパークラス
        /// </summary>
        private DeviceTagsHelper m_deviceTagHelper;
        /// <summary>
        /// These helpers are created again by CreateHelper on every check run, after the job data
        /// is gathered, so they stay null until the first Check call.
        /// </summary>
        private GlobalVariablesHelper m_globalVariablesHelper;
        private LocalVariablesHelper m_localVariablesHelper;
        private SystemVariablesHelper m_systemVariablesHelper;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataCounter(ProjectDataManager projectDatamanager)
        {
            m_projectDataManager = projectDatamanager;
            // The cache is read from the manager once here, and the same instance is then switched
            // on and off in every check run.
            m_projectDataCache = projectDatamanager.ProjectDataCashe;
            m_errorInfo = new BusinessLogicLayerCommon.ErrorInfo(m_projectDataManager);

            //チェックを行いたい対象のコンポーネントのIDを0にすると
            //全コンポーネントを対象にチェックを行う
            m_jobID = 0;
            m_actionID = 0;
            m_tableID = 0;
            m_deviceTagID = 0;
            //ジョブのデータ数集計情報を初期化する
            m_jobsDataCountInfos = new Dictionary<ushort, DataCountCalcInfo>();
            //DBバッファのデータ数集計情報を初期化
            m_dbBuffersDataCountInfo = new DataCountCalcInfo();
            // Server info also starts empty; GetJobsDataCalcInfo replaces both aggregate objects
            // whenever the job data is rebuilt.
            m_serversDataCountInfo = new DataCountCalcInfo();
            // Starting with an empty list means GetResult returns an empty list, not null, before
            // any check has run.
            m_checkResults = new List<CheckResult>();
        }

        /// <summary>
        /// ジョブ情報を初期化する
        /// </summary>
        public void initializeJobsInfo()
        {
            // Discarding the dictionary forces the next run to rebuild the counts of every valid
            // job, even when JobID is nonzero, because GetJobsDataCalcInfo adds each job that is
            // missing from the dictionary.
            m_jobsDataCountInfos = new Dictionary<ushort, DataCountCalcInfo>();
        }

        /// <summary>
        /// チェックを行う
        /// </summary>
        /// <returns></returns>
        public bool CheckDataCount()
        {
            // The steps run in order: errors are cleared, the cache is enabled, job data is
            // gathered, and only then are the helpers created and the limits checked. OffCache is
            // called after CalcDataCount returns.
            m_errorInfo.Initialize();
            m_projectDataCache.OnCache();

            //ジョブを使うデータ数のチェックならジョブ毎のデータ数を取得しておく
            if (IsUsedJobsData())
            {
                // Needed only when a requested category reads m_jobsDataCountInfos; otherwise the
                // dictionary is left as it was and the per-job lookups are never reached.
                GetJobsDataCalcInfo(m_jobID);
            }
            // Helpers are recreated on every run, after the job data has been gathered.
            CreateHelper();

            // True only when every requested check passed; the outcome of each check is in
            // m_checkResults.
            bool ret = CalcDataCount();

            m_projectDataCache.OffCache();

            return ret;
        }

        /// <summary>
        /// CheckResultクラスを取得する
        /// </summary>
        /// <returns></returns>
        public List<CheckResult> GetResult()
        {
            // Returns the live list. The next check run assigns a new list instead of clearing
            // this one, so a list obtained earlier keeps the old results.
            return m_checkResults;
        }

        /// <summary>
        /// CheckResultクラスより、DataTableを生成する。
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetResultToDataTable()
        {
            DataTable dt = new DataTable();
            // The out parameter replaces the table created on the previous line; its columns come
            // from the table definition selected by 2 and the name STATUS_CONTENT.
            BusinessLogicLayerCommon.TableDefinition.CreateDataTable(2, "STATUS_CONTENT", out dt);

            // One row is added per CheckResult, in the order the results were recorded. Job,
            // table, device tag and action IDs are not copied, so rows of the same category for
            // different jobs can only be told apart by their position.
            foreach (CheckResult r in m_checkResults)
            {
                DataRow dr = dt.NewRow();
                // The enum value itself is assigned; how it is stored depends on the column type
                // defined by CreateDataTable.
                dr["STATUS_CODE"] = r.CalcCategory;
                dr["GET_CONTENT_NUM"] = r.DataCount;
                dr["CHECK_RESULT"] = r.IsNormal;
                dr["ARY_FG"] = r.IsArrayTag;
                dt.Rows.Add(dr);
            }

            return dt;
        }

        /// <summary>
        /// ヘルパークラスの生成を行う
        /// </summary>
        private void CreateHelper()
        {
            // All four helpers are built on the same project data manager.
            m_deviceTagHelper = new DeviceTagsHelper(m_projectDataManager);
            m_globalVariablesHelper = new GlobalVariablesHelper(m_projectDataManager);
            m_localVariablesHelper = new LocalVariablesHelper(m_projectDataManager);
            m_systemVariablesHelper = new SystemVariablesHelper(m_projectDataManager);
        }

        /// <summary>
        /// ジョブごとのデータ数計算準備情報の構築
        /// 指定がある場合は特定のジョブだけを指定することが可能
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        private void GetJobsDataCalcInfo(ushort jobID = 0)
        {
            // A nonzero ID removes only that job's entry, so the loop below recomputes it while
            // entries of other jobs from earlier runs are reused; 0 discards the whole dictionary.
            // For example, with jobs 1, 2 and 3 cached and jobID 2, only job 2 is recomputed.
            if (jobID != 0)
            {
                m_jobsDataCountInfos.Remove(jobID);
            }
            else
            {
                m_jobsDataCountInfos = new Dictionary<ushort, DataCountCalcInfo>();
            }
            //IJobsHelperを持つ各ヘルパークラスのリスト
            List<IJobsHelper> ijobshelpers = GetIJobsHelper();
            // Every valid job ends up with an entry whatever jobID is, which the project-level
            // categories rely on because ProjComponentScore, ProjHighSpeedComponentScore and
            // ProjectDbFieldNum index the dictionary for all valid jobs.
            List<ushort> jobids = new JobsHelper(m_projectDataManager).GetValidJobID();
            foreach (ushort jobid in jobids)
            {
                //ジョブIDをキーにしてデータ数情報を集計する
                if (!m_jobsDataCountInfos.ContainsKey(jobid))
                {
                    // A job's info is the merge of one DataCountCalcInfo per helper: each helper
                    // fills its own fresh object, which is then added to the job's entry.
                    m_jobsDataCountInfos.Add(jobid, new DataCountCalcInfo());
                    //各ヘルパークラスのメソッドを呼んで
                    foreach (IJobsHelper ijobshelper in ijobshelpers)
                    {
                        DataCountCalcInfo dcci = new DataCountCalcInfo();
                        ijobshelper.GetDataCountCalcInfo(jobid, dcci);
                        m_jobsDataCountInfos[jobid].Add(dcci);
                    }
                }
            }

            // The DB buffer and server aggregates are reset on every call and are filled only when
            // ProjComponentScore is requested, because only GetComponentsScore reads them. Unlike
            // the job entries, they are constructed with the category list.
            m_dbBuffersDataCountInfo = new DataCountCalcInfo();
            {
                if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.ProjComponentScore)))
                {
                    DataCountCalcInfo dcci;
                    DbBuffersHelper dbBufferserver;
                    dcci = new DataCountCalcInfo(m_calcCategorys);
                    dbBufferserver = new DbBuffersHelper(m_projectDataManager);
                    dbBufferserver.GetDataCountCalcInfo(dcci);
                    m_dbBuffersDataCountInfo.Add(dcci);
                }
            }

            m_serversDataCountInfo = new DataCountCalcInfo();
            {
                if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.ProjComponentScore)))
                {
                    DataCountCalcInfo dcci;
                    ServersHelper server;
                    dcci = new DataCountCalcInfo(m_calcCategorys);
                    server = new ServersHelper(m_projectDataManager);
                    server.GetDataCountCalcInfo(dcci);
                    m_serversDataCountInfo.Add(dcci);
                }
            }
        }

        /// <summary>
        /// 設定された項目でデータ数チェックを行う
        /// </summary>
        /// <returns>データ数チェック成功の可否</returns>
        private bool CalcDataCount()
        {
            // Every requested check runs even after one fails, because results are combined with
            // &=, which does not short-circuit. All CheckResult entries and all error codes are
            // therefore recorded.
            bool ret = true;
            m_checkResults = new List<CheckResult>();
            // Job-level checks run for each job that passes the m_jobID filter; the project-level
            // checks below always cover the whole project.
            if (IsCalcJobsData())
            {
                List<ushort> jobids = new JobsHelper(m_projectDataManager).GetValidJobID();
                foreach (ushort jobid in jobids)
                {
                    //指定されたジョブIDで絞り込む
                    if (m_jobID == 0 || jobid == m_jobID)
                    {
                        ret &= CalcJobsData(jobid);
                    }
                }
            }
            // Each category test boxes the list entry and compares it with Equals, which for the
            // same enum type is value equality. A category listed twice still runs its check only
            // once, since Exists only reports presence.
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.ProjComponentScore)))
            {
                ret &= CalcComponentScore();
            }
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.ProjHighSpeedComponentScore)))
            {
                //プロジェクトHighSpeed用デバイスメモリポイントを計算
                ret &= CalcHighSpeedComponetScore();
            }
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.GlobalVariablesSize)))
            {
                ret &= CalcGlobalVariableSize();
            }
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.LocalVariablesSize)))
            {
                ret &= CalcLocalVariablesSize();
            }
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.DbFieldNemeLength)))
            {
                List<ushort> tableIDs;
                if (m_tableID == 0)
                {
                    tableIDs = new AccessTablesHelper(m_projectDataManager).GetValidTableID();
                }
                else
                {
                    tableIDs = new List<ushort> { m_tableID };
                }
                foreach (ushort tableid in tableIDs)
                {
                    //指定されたテーブルIDで絞り込む
                    ret &= CalcFieldNameLength(tableid);
                }
            }
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.ProjectComponentNum)))
            {
                ret &= CalcComponentNum();
            }
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.ProjectDbFieldNum)))
            {
                ret &= CalcDbFieldNum();
            }
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.ArrayTagsComponentScore)))
            {
                List<ushort> deviceTagIDs;
                if (m_deviceTagID == 0)
                {
                    deviceTagIDs = new DeviceTagsHelper(m_projectDataManager).GetValidDeviceTagID();
                }
                else
                {
                    deviceTagIDs = new List<ushort> { m_deviceTagID };
                }
                foreach (ushort devicetagid in deviceTagIDs)
                {
                    ret &= CalcArrayTagComponentScore(devicetagid);
                }
            }
            //ACTION DB通信内のSQLフィールドレコードサイズ最大値
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.ActionDBComDataFieldRecordSize)))
            {
                // Both ACTION DB checks take the JobID and ActionID as set, so they run once and
                // are not repeated per job like the checks above.
                ret &= CalcActionDBComSqlDataFieldRecordSize(m_jobID, m_actionID);
            }
            //ACTION DB通信内文字列取得項目長チェック
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.ActionDBComStringLength)))
            {
                ret &= CalcActionDBComGetStringLength(m_jobID, m_actionID);
            }

            return ret;
        }

        /// <summary>
        /// ジョブごとのデータ数計算を行う
        /// </summary>
        /// <returns></returns>
        private bool CalcJobsData(ushort jobID)
        {
            bool ret = true;

            // One job's results are added in this fixed category order, whatever the order of the
            // category list.
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.JobsComponentNum)))
            {
                ret &= CalcJobsComponentNum(jobID);
            }
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.JobsComponentScore)))
            {
                ret &= CalcJobsComponentScore(jobID);
            }
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.JobsDbFieldNum)))
            {
                ret &= CalcJobsDbFieldNum(jobID);
            }
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.JobsDateDbFieldNum)))
            {
                ret &= CalcJobsDateDbFieldNum(jobID);
            }
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.JobsGlobalVariableSize)))
            {
                ret &= CalcJobsGlobalVariableSize(jobID);
            }
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.JobsStringLength)))
            {
                ret &= CalcJobsStringLength(jobID);
            }
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.JobsHighSpeedComponentScore)))
            {
                //ジョブHighSpeed用デバイスメモリポイントを計算
                ret &= CalcJobsHighSpeedComponentScore(jobID);
            }

            return ret;
        }

        /// <summary>
        /// ジョブごとのデバイスメモリ数の計算を行う
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        private bool CalcJobsComponentNum(ushort jobID)
        {
            JobsHelper jobshelper = new JobsHelper(m_projectDataManager);
            // The count is the number of distinct device memory references in the job, taken from
            // the dictionary built in GetJobsDataCalcInfo.
            int data_count = GetComponentsNum(jobID);
            bool ret;
            int max;
            ushort code;
            //モジュールのトリガバッファを○する判定のメソッド呼び出しに変更する
            if (jobshelper.IsTriggerBuffering(jobID))
            {
                // With trigger buffering the job gets the lower limit 8192 and error 9557; without
                // it the limit is 20480 with error 9558. A count of exactly 8192 still passes,
                // since the test is max >= count.
                max = MAX_JOB_COMPONENT_NUM_TRIG_ON;
                code = 9557;
            }
            else
            {
                max = MAX_JOB_COMPONENT_NUM_TRIG_OFF;
                code = 9558;
            }
            ret = (max >= data_count);
            if (ret == false)
            {
                m_errorInfo.Add(jobshelper.CreateErrorInfo(jobID, code));
            }
            CheckResult result = new CheckResult();
            result.CalcCategory = CalcCategory.JobsComponentNum;
            result.DataCount = data_count;
            result.IsNormal = ret;
            result.JobID = jobID;
            m_checkResults.Add(result);

            return ret;
        }

        /// <summary>
        /// ジョブごとのデバイスメモリポイント数の計算を行う
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        private bool CalcJobsComponentScore(ushort jobID)
        {
            JobsHelper jobshelper = new JobsHelper(m_projectDataManager);
            // The score is the sum of both elements returned for the job's distinct device memory
            // references.
            int data_count = GetComponentsScore(jobID);
            bool ret;
            int max;
            ushort code;
            //モジュールのトリガバッファを○する判定のメソッド呼び出しに変更する
            if (jobshelper.IsTriggerBuffering(jobID))
            {
                // Trigger buffering caps the score at 8192 (code 9555); otherwise the cap is 46080
                // (code 9556).
                max = MAX_JOB_COMPONENT_SCORE_TRIG_ON;
                code = 9555;
            }
            else
            {
                max = MAX_JOB_COMPONENT_SCORE_TRIG_OFF;
                code = 9556;
            }
            ret = (max >= data_count);
            if (ret == false)
            {
                m_errorInfo.Add(jobshelper.CreateErrorInfo(jobID, code));
            }
            CheckResult result = new CheckResult();
            result.CalcCategory = CalcCategory.JobsComponentScore;
            result.DataCount = data_count;
            result.IsNormal = ret;
            result.JobID = jobID;
            m_checkResults.Add(result);
            return ret;
        }

        /// <summary>
        /// ジョブごとの日付型DBフィールド数の計算を行う
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        private bool CalcJobsDateDbFieldNum(ushort jobID)
        {
            int data_count = GetDateDbFieldNum(jobID);
            // The limit of 50 date fields applies whether or not the job uses trigger buffering.
            bool ret = (MAX_JOB_DATE_DB_FIELD_NUM >= data_count);
            if (ret == false)
            {
                JobsHelper jobshelper = new JobsHelper(m_projectDataManager);
                m_errorInfo.Add(jobshelper.CreateErrorInfo(jobID, 9559));
            }
            CheckResult result = new CheckResult();
            result.CalcCategory = CalcCategory.JobsDateDbFieldNum;
            result.DataCount = data_count;
            result.IsNormal = ret;
            result.JobID = jobID;
            m_checkResults.Add(result);

            return ret;
        }

        /// <summary>
        /// ジョブごとのDBフィールド数の計算を行う
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        private bool CalcJobsDbFieldNum(ushort jobID)
        {
            JobsHelper jobshelper = new JobsHelper(m_projectDataManager);
            int data_count = GetDbFieldNum(jobID);

            bool ret;
            int max;
            ushort code;
            // Only trigger-buffered jobs have a fixed cap here, 8192 with code 9560.
            if (jobshelper.IsTriggerBuffering(jobID))
            {
                max = MAX_JOB_DB_FIELD_NUM_TRIG_ON;
                code = 9560;
            }
            else
            {
                // Without trigger buffering max is set to the count itself, so the comparison
                // below holds for any count and the job is recorded as normal.
                max = data_count;
                code = 9561;
            }
            ret = (max >= data_count);
            if (ret == false)
            {
                m_errorInfo.Add(jobshelper.CreateErrorInfo(jobID, code));
            }
            CheckResult result = new CheckResult();
            result.CalcCategory = CalcCategory.JobsDbFieldNum;
            result.DataCount = data_count;
            result.IsNormal = ret;
            result.JobID = jobID;
            m_checkResults.Add(result);

            return ret;
        }

        /// <summary>
        /// ジョブごとのグローバル変数サイズの計算を行う
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        private bool CalcJobsGlobalVariableSize(ushort jobID)
        {
            // Uses the job's distinct global variable references, so a variable referenced several
            // times is counted once; the size is truncated to int before it is compared with 1024.
            int data_count = GetGlobalVariablesSize(jobID);
            bool ret = (MAX_JOB_GLOBAL_VARIABLE_SIZE >= data_count);
            if (ret == false)
            {
                JobsHelper jobshelper = new JobsHelper(m_projectDataManager);
                m_errorInfo.Add(jobshelper.CreateErrorInfo(jobID, 9554));
            }

            CheckResult result = new CheckResult();
            result.CalcCategory = CalcCategory.JobsGlobalVariableSize;
            result.DataCount = data_count;
            result.IsNormal = ret;
            result.JobID = jobID;
            m_checkResults.Add(result);

            return ret;
        }

        /// <summary>
        /// ジョブごとの文字列サイズの計算を行う
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        private bool CalcJobsStringLength(ushort jobID)
        {
            int data_count = GetStringLength(jobID);
            bool ret = (MAX_JOB_STRING_LENGTH >= data_count);
            if (ret == false)
            {
                JobsHelper jobshelper = new JobsHelper(m_projectDataManager);
                // The error is created through JobsHelper, so it is tied to this job.
                m_errorInfo.Add(jobshelper.CreateErrorInfo(jobID, 9553));
            }
            CheckResult result = new CheckResult();
            result.CalcCategory = CalcCategory.JobsStringLength;
            result.DataCount = data_count;
            result.IsNormal = ret;
            result.JobID = jobID;
            m_checkResults.Add(result);

            return ret;
        }

        /// <summary>
        /// ジョブごとのHighSpeed用デバイスメモリポイントの計算を行う
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        private bool CalcJobsHighSpeedComponentScore(ushort jobID)
        {
            JobsHelper jobshelper = new JobsHelper(m_projectDataManager);
            // Only references with HighSpeed access count, as gathered in
            // GetJobsHighSpeedComponentScore; the 32768 limit does not depend on trigger
            // buffering.
            int data_count = GetJobsHighSpeedComponentScore(jobID);
            bool ret = (MAX_JOB_HIGHSPEED_COMPONENT_SCORE >= data_count);
            if (ret == false)
            {
                m_errorInfo.Add(jobshelper.CreateErrorInfo(jobID, 9562));
            }
            CheckResult result = new CheckResult();
            result.CalcCategory = CalcCategory.JobsHighSpeedComponentScore;
            result.DataCount = data_count;
            result.IsNormal = ret;
            result.JobID = jobID;
            m_checkResults.Add(result);

            return ret;
        }
        /// <summary>
        /// プロジェクトデバイスメモリ数の計算を行う
        /// </summary>
        /// <returns></returns>
        private bool CalcComponentNum()
        {
            // Counted over the whole project by the device tag helper, without the job dictionary;
            // this is why ProjectComponentNum is absent from IsUsedJobsData.
            int data_count = m_deviceTagHelper.GetComponentCount();
            CheckResult result = new CheckResult();
            result.CalcCategory = CalcCategory.ProjectComponentNum;
            result.DataCount = data_count;
            //デバイスメモリスコアは20480以下であれば、NG以外は許容される「警告」なので常に正常とします。
            //（ジョブデバイスメモリスコアが20480を超えているならプロジェクトデバイスメモリスコアも必ず20480以上となるので）
            result.IsNormal = true;
            m_checkResults.Add(result);

            // This check never fails, so the category cannot make CheckDataCount return false and
            // never adds an error.
            return true;
        }

        /// <summary>
        /// プロジェクトのdbフィールド数の計算を行う
        /// </summary>
        /// <returns></returns>
        private bool CalcDbFieldNum()
        {
            // Adds up the per-job DB field reference counts over all valid jobs; references from
            // different jobs are summed without removing duplicates.
            int data_count = GetDbFieldNum();
            bool ret = (MAX_PROJ_DB_FIELD_NUM >= data_count);
            if (ret == false)
            {
                // Project-level errors are added with only the code, null and an empty string, so
                // they are not tied to a job or table.
                m_errorInfo.Add(9748, null, string.Empty);
            }
            CheckResult result = new CheckResult();
            result.CalcCategory = CalcCategory.ProjectDbFieldNum;
            result.DataCount = data_count;
            result.IsNormal = ret;
            m_checkResults.Add(result);

            return ret;
        }

        /// <summary>
        /// デバイスメモリポイントの計算を行う
        /// </summary>
        /// <returns></returns>
        private bool CalcComponentScore()
        {
            // Element 0 is the non-array score and element 1 the array score. Each has its own
            // limit, 131072 and 2949120, and its own error code, 9745 and 9746.
            int[] data_count = GetComponentsScore();
            bool[] ret = {true,true};
            if (MAX_PROJ_COMPONENT_NUM_NON_ARRAY < data_count[0])
            {
                ret[0] = false;
                m_errorInfo.Add(9745, null, string.Empty);
            }
            if (MAX_PROJ_COMPONENT_NUM_ARRAY < data_count[1])
            {
                ret[1] = false;
                m_errorInfo.Add(9746, null, string.Empty);
            }
            // Two results are always added, the first with IsArrayTag false and the second with
            // true, even when only one limit is exceeded.
            for (int i = 0; i < data_count.Length; i++)
            {
                CheckResult result = new CheckResult();
                result.CalcCategory = CalcCategory.ProjComponentScore;
                result.DataCount = data_count[i];
                result.IsNormal = ret[i];
                result.IsArrayTag = (i == 1);
                m_checkResults.Add(result);
            }

            // The non-short-circuit & of both flags is false if either limit was exceeded.
            return (ret[0] & ret[1]);
        }

        /// <summary>
        /// 配列ECOMタグのデバイスメモリスコアの計算を行う
        /// </summary>
        /// <returns></returns>
        private bool CalcArrayTagComponentScore(ushort deviceTagID)
        {
            DeviceTagsHelper DeviceTag = new DeviceTagsHelper(m_projectDataManager);
            // Only element 1 of the returned scores is checked against 40960 and recorded; element
            // 0 is not used.
            long[] data_count = GetArrayTagComponentsScore(deviceTagID);
            bool ret = true;
            if (MAX_ARRAYTAG_COMPONENT_SCORE < data_count[1])
            {
                ret = false;
                // The error is attached to the device tag rather than to a job.
                m_errorInfo.Add(DeviceTag.CreateErrorInfo(deviceTagID, 8988));
            }
            CheckResult result = new CheckResult();
            result.CalcCategory = CalcCategory.ArrayTagsComponentScore;
            result.DataCount = data_count[1];
            result.deviceTagID = deviceTagID;
            result.IsNormal = ret;
            m_checkResults.Add(result);

            return ret;
        }

        /// <summary>
        /// プロジェクトHighSpeed用デバイスメモリポイントの計算を行う
        /// </summary>
        /// <returns></returns>
        private bool CalcHighSpeedComponetScore()
        {
            // Project-wide HighSpeed score; its limit of 32768 has the same value as the per-job
            // limit.
            int data_count = GetHighSpeedComponentScore();
            bool ret = (MAX_PROJ_HIGHSPEED_COMPONENT_SCORE >= data_count);
            if (ret == false)
            {
                m_errorInfo.Add(9747, null, string.Empty);
            }
            CheckResult result = new CheckResult();
            result.CalcCategory = CalcCategory.ProjHighSpeedComponentScore;
            result.DataCount = data_count;
            result.IsNormal = ret;
            m_checkResults.Add(result);

            return ret;
        }

        /// <summary>
        /// グローバル変数サイズの計算を行う
        /// </summary>
        /// <returns></returns>
        private bool CalcGlobalVariableSize()
        {
            // The decimal size is compared with the int limit directly, but DataCount stores it
            // cast to long, which drops any fraction; for example 8191.5 passes and is stored as
            // 8191.
            decimal data_count = m_globalVariablesHelper.GetGlobalVariableSize();
            bool ret = (MAX_GLOBAL_VARIABLE_SIZE >= data_count);
            if (ret == false)
            {
                m_errorInfo.Add(9089, null, string.Empty);
            }
            CheckResult result = new CheckResult();
            result.CalcCategory = CalcCategory.GlobalVariablesSize;
            result.DataCount = (long)data_count;
            result.IsNormal = ret;
            m_checkResults.Add(result);

            return ret;
        }

        /// <summary>
        /// ローカル変数サイズの計算を行う
        /// </summary>
        /// <returns></returns>
        private bool CalcLocalVariablesSize()
        {
            // Same pattern as the global size: for example 2048.9 fails, because 2048 < 2048.9,
            // yet it is stored as 2048.
            decimal data_count = m_localVariablesHelper.GetLocalVariableSize();
            bool ret = (MAX_LOCAL_VARIABLE_SIZE >= data_count);
            if (ret == false)
            {
                m_errorInfo.Add(9105, null, string.Empty);
            }
            CheckResult result = new CheckResult();
            result.CalcCategory = CalcCategory.LocalVariablesSize;
            result.DataCount = (long)data_count;
            result.IsNormal = ret;
            m_checkResults.Add(result);

            return ret;
        }

        /// <summary>
        /// テーブル項目名長のバイト数をチェックする
        /// </summary>
        /// <returns></returns>
        private bool CalcFieldNameLength(ushort tableID)
        {
            AccessTablesHelper accessTablesHelper = new AccessTablesHelper(m_projectDataManager);
            // Byte length of the field names of one table; a table over 16384 gets error 9025,
            // attached to that table.
            int data_count = accessTablesHelper.GetDbFileNameLength(tableID);
            bool ret = (MAX_FIELD_NAME_LENGTH >= data_count);
            if (ret == false)
            {
                m_errorInfo.Add(accessTablesHelper.CreateErrorInfo(tableID, 9025));
            }
            CheckResult result = new CheckResult();
            result.CalcCategory = CalcCategory.DbFieldNemeLength;
            result.DataCount = data_count;
            result.tableID = tableID;
            result.IsNormal = ret;
            m_checkResults.Add(result);

            return ret;
        }

        /// <summary>
        /// ACTION DB通信内のSQL文長最大値の計算を行う
        /// </summary>
        /// <returns></returns>
        private bool CalcActionDBComSqlCodeLength(ushort jobID, ushort actionID)
        {
            ActionsHelper actionsHelper = new ActionsHelper(m_projectDataManager);
            // Total SQL length of one action in one job, compared with 64000; the error is created
            // for that action with MenuType.JobEdit.
            int data_count = actionsHelper.GetSqlTotalLength(jobID, actionID);
            bool ret = (MAX_ACTIONDBCOM_SQL_CODE_LENGTH >= data_count);
            if (ret == false)
            {
                JobsHelper jobsHelper = new JobsHelper(m_projectDataManager);
                m_errorInfo.Add(actionsHelper.CreateErrorInfo(jobID, actionID, 9238, MenuType.JobEdit));
            }
            CheckResult result = new CheckResult();
            result.CalcCategory = CalcCategory.ActionDBComSqlCodeLength;
            result.DataCount = data_count;
            result.IsNormal = ret;
            result.JobID = jobID;
            m_checkResults.Add(result);

            return ret;
        }

        /// <summary>
        /// ACTION DB通信内のSELECTフィールドレコードサイズの計算を行う
        /// </summary>
        /// <returns></returns>
        private bool CalcActionDBComSqlDataFieldRecordSize(ushort jobID, ushort actionID)
        {
            ActionsHelper actionsHelper = new ActionsHelper(m_projectDataManager);
            // Compared with 10240. The recorded result carries the job ID but not the action ID.
            int data_count = actionsHelper.GetDataFieldRecordSize(jobID, actionID);
            bool ret = (MAX_ACTIONDBCOM_SQL_DATA_FILEDRECORD_SIZE >= data_count);
            if (ret == false)
            {
                ret = false;
                m_errorInfo.Add(actionsHelper.CreateErrorInfo(jobID, actionID, 9498, MenuType.JobEdit));
            }
            CheckResult result = new CheckResult();
            result.CalcCategory = CalcCategory.ActionDBComDataFieldRecordSize;
            result.DataCount = data_count;
            result.IsNormal = ret;
            result.JobID = jobID;
            m_checkResults.Add(result);

            return ret;
        }

        /// <summary>
        /// ACTION DB通信内文字列取得項目長チェック
        /// </summary>
        /// <returns></returns>
        private bool CalcActionDBComGetStringLength(ushort jobID, ushort actionID)
        {
            DbCommunicationsHelper dbCommunicationsHelper = new DbCommunicationsHelper(m_projectDataManager);
            // The limit test is delegated to the helper, which receives the shared result list and
            // this ErrorInfo object; its return value is passed back unchanged.
            return dbCommunicationsHelper.CalcActionDBComGetStringLength(jobID, actionID, m_checkResults, ErrorInfo);
        }

        /// <summary>
        /// ジョブごとのデバイスメモリ数取得
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        private int GetComponentsNum(ushort jobID)
        {
            // Indexing assumes GetJobsDataCalcInfo has run, which IsUsedJobsData ensures for every
            // job category; a missing key would throw KeyNotFoundException.
            List<ReferenceIDInfo> refinfo = m_jobsDataCountInfos[jobID].ReferenceIDInfos;
            // Repeated references to the same device memory are merged before counting.
            return CompornentsReferenceIDInfo.GetDistinctList(refinfo).Count();
        }

        /// <summary>
        /// ジョブごとのデバイスメモリポイント取得
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        private int GetComponentsScore(ushort jobID)
        {
            List<ReferenceIDInfo> refinfo = m_jobsDataCountInfos[jobID].ReferenceIDInfos;
            List<CompornentsReferenceIDInfo> distinct_tag = CompornentsReferenceIDInfo.GetDistinctList(refinfo);
            int[] tag_point = m_deviceTagHelper.GetDeviceMemoryScores(distinct_tag);
            // Both score parts are added, so the non-array and array contributions count against
            // the single job limit.
            return tag_point[0] + tag_point[1];
        }

        /// <summary>
        /// ジョブごとのDBフィールド数取得
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        private int GetDbFieldNum(ushort jobID)
        {
            // Counts the list entries as stored, without passing them through GetDistinctList.
            return m_jobsDataCountInfos[jobID].DbFieldReferenceIDInfos.Count();
        }

        /// <summary>
        ///  ジョブごとの日付型DBフィールド数取得
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        private int GetDateDbFieldNum(ushort jobID)
        {
            return m_jobsDataCountInfos[jobID].DateDbFieldReferenceIDInfos.Count();
        }

        /// <summary>
        /// ジョブごとのグローバル変数サイズ取得
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        private int GetGlobalVariablesSize(ushort jobID)
        {
            List<ReferenceIDInfo> refinfo = m_jobsDataCountInfos[jobID].ReferenceIDInfos;
            List<GlobalVariablesReferenceIDInfo> gvrii = GlobalVariablesReferenceIDInfo.GetDistinctList(refinfo);
            // The helper's result is cast to int, dropping any fraction.
            return (int)m_globalVariablesHelper.GetGlobalVariableSize(gvrii);
        }

        /// <summary>
        /// ジョブごとの文字列サイズ取得
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        private int GetStringLength(ushort jobID)
        {
            //システム変数のサイズ計算
            int result = 0;
            List<ReferenceIDInfo> refinfos = m_jobsDataCountInfos[jobID].ReferenceIDInfos;

            //システム変数の計算を行う
            List<SystemVariablesReferenceIDInfo> systemvariblesridi =
                                    SystemVariablesReferenceIDInfo.GetList(refinfos);
            // Each part uses GetList rather than GetDistinctList, so repeated references are
            // passed to the helpers as they occur, unlike in the size checks above.
            result += m_systemVariablesHelper.GetSystemVariablesStringSize(systemvariblesridi);
            //グローバル変数の計算を行う
            List<GlobalVariablesReferenceIDInfo> gvrii = GlobalVariablesReferenceIDInfo.GetList(refinfos);
            result += m_globalVariablesHelper.GetGlobalVariablesStringSize(gvrii);
            //ローカル変数の計算を行う
            List<LocalVariablesReferenceIDInfo> lvrii = LocalVariablesReferenceIDInfo.GetList(refinfos);
            result += m_localVariablesHelper.GetLocalVariablesStringSize(lvrii);
            //デバイスメモリの計算を行う
            List<CompornentsReferenceIDInfo> crii = CompornentsReferenceIDInfo.GetList(refinfos);
            result += m_deviceTagHelper.GetComponentsStringSize(crii);
            //ジョブの計算を行う
            result += m_jobsDataCountInfos[jobID].StringLength;
            // The result is the sum of the five parts; for example system 100, global 200, local
            // 0, device memory 300 and job 50 give 650.
            return result;
        }

        /// <summary>
        /// ジョブごとのHighSpeed用デバイスメモリポイント取得
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        private int GetJobsHighSpeedComponentScore(ushort jobID)
        {
            // Only references marked for HighSpeed access are considered, and duplicates are
            // removed within the job.
            List<CompornentsReferenceIDInfo> distinct_tag =
                CompornentsReferenceIDInfo.GetDistinctList(m_jobsDataCountInfos[jobID].HighSpeedAccessReferenceIDInfos);
            int[] tag_point = m_deviceTagHelper.GetDeviceMemoryScores(distinct_tag);
            return tag_point[0] + tag_point[1];
        }

        /// <summary>
        /// プロジェクトデバイスメモリポイント取得
        /// </summary>
        /// <returns></returns>
        private int[] GetComponentsScore()
        {
            //非配列
            List<CompornentsReferenceIDInfo> distinct_tag = new List<CompornentsReferenceIDInfo>();
            // Duplicates are removed within each job, but the lists of all jobs are concatenated,
            // so a device memory used by two jobs appears twice in the list passed on.
            List<ushort> jobids = new JobsHelper(m_projectDataManager).GetValidJobID();
            foreach (ushort id in jobids)
            {
                distinct_tag.AddRange(CompornentsReferenceIDInfo.GetDistinctList(m_jobsDataCountInfos[id].ReferenceIDInfos));
            }

            // DB buffer references are deduplicated among themselves; the list is empty unless
            // ProjComponentScore was requested when the job data was gathered.
            distinct_tag.AddRange(CompornentsReferenceIDInfo.GetDistinctList(m_dbBuffersDataCountInfo.ReferenceIDInfos));

            // Server references are added through GetList, without removing duplicates.
            distinct_tag.AddRange(CompornentsReferenceIDInfo.GetList(m_serversDataCountInfo.ReferenceIDInfos));

            // Returns the two-part score array that CalcComponentScore splits into its non-array
            // and array results.
            return m_deviceTagHelper.GetDeviceMemoryScores(distinct_tag);
        }

        /// <summary>
        /// 配列ECOMタグのデバイスメモリスコア取得
        /// </summary>
        /// <returns></returns>
        private long[] GetArrayTagComponentsScore(ushort deviceTagID)
        {
            // Uses the overload that takes a single device tag ID, which returns long values
            // unlike the list overload.
            return m_deviceTagHelper.GetDeviceMemoryScores(deviceTagID);
        }

        /// <summary>
        /// プロジェクトHighSpeed用デバイスメモリポイント数の取得
        /// </summary>
        /// <returns></returns>
        private int GetHighSpeedComponentScore()
        {
            //HighSpeed
            List<CompornentsReferenceIDInfo> distinct_tag = new List<CompornentsReferenceIDInfo>();
            // Per-job distinct HighSpeed references are concatenated across all valid jobs,
            // whatever JobID is set to.
            List<ushort> jobids = new JobsHelper(m_projectDataManager).GetValidJobID();
            foreach (ushort id in jobids)
            {
                distinct_tag.AddRange(CompornentsReferenceIDInfo.GetDistinctList(m_jobsDataCountInfos[id].HighSpeedAccessReferenceIDInfos));
            }

            //HighSpeedはDbBuffer/Serverのアクセスでは使用されないのでHighSpeedの計算対象ではありません

            int[] tag_point = m_deviceTagHelper.GetDeviceMemoryScores(distinct_tag);
            return tag_point[0] + tag_point[1];
        }


        /// <summary>
        /// プロジェクトDBフィールド数の取得
        /// </summary>
        /// <returns></returns>
        private int GetDbFieldNum()
        {
            int count = 0;
            // Covers all valid jobs, whatever JobID is set to.
            List<ushort> jobids = new JobsHelper(m_projectDataManager).GetValidJobID();
            foreach (ushort id in jobids)
            {
                count += m_jobsDataCountInfos[id].DbFieldReferenceIDInfos.Count();
            }
            return count;
        }

        /// <summary>
        /// ジョブを使うデータ数を計算しているかどうか
        /// </summary>
        /// <returns>計算していればtrue</returns>
        private bool IsUsedJobsData()
        {
            bool ret = false;

            // Includes every job category plus the three project categories that read
            // m_jobsDataCountInfos. ProjectComponentNum, the variable sizes, field name length,
            // array tag score and the ACTION DB categories do not need the dictionary.
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.JobsComponentNum)
                        || ((object)calcCategory).Equals(CalcCategory.JobsComponentScore)
                        || ((object)calcCategory).Equals(CalcCategory.JobsDateDbFieldNum)
                        || ((object)calcCategory).Equals(CalcCategory.JobsDbFieldNum)
                        || ((object)calcCategory).Equals(CalcCategory.JobsGlobalVariableSize)
                        || ((object)calcCategory).Equals(CalcCategory.JobsStringLength)
                        || ((object)calcCategory).Equals(CalcCategory.JobsHighSpeedComponentScore)
                        || ((object)calcCategory).Equals(CalcCategory.ProjComponentScore)
                        || ((object)calcCategory).Equals(CalcCategory.ProjHighSpeedComponentScore)
                        || ((object)calcCategory).Equals(CalcCategory.ProjectDbFieldNum)
                        ))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// ジョブごとのデータ数計算を行っているかどうか
        /// </summary>
        /// <returns>ジョブごとのデータ数を計算しているならtrue</returns>
        private bool IsCalcJobsData()
        {
            bool ret = false;

            // Differs from IsUsedJobsData by leaving out the project categories, which
            // CalcDataCount checks once for the whole project.
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.JobsComponentNum)
                        || ((object)calcCategory).Equals(CalcCategory.JobsComponentScore)
                        || ((object)calcCategory).Equals(CalcCategory.JobsDateDbFieldNum)
                        || ((object)calcCategory).Equals(CalcCategory.JobsDbFieldNum)
                        || ((object)calcCategory).Equals(CalcCategory.JobsGlobalVariableSize)
                        || ((object)calcCategory).Equals(CalcCategory.JobsStringLength)
                        || ((object)calcCategory).Equals(CalcCategory.JobsHighSpeedComponentScore)
                        ))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// IJobsHelperを実装した各ヘルパークラスのリストを取得する
        /// </summary>
        /// <returns></returns>
        private List<IJobsHelper> GetIJobsHelper()
        {
            // Each of these helpers contributes its part of a job's counts in GetJobsDataCalcInfo;
            // a new set is created on every call.
            return new List<IJobsHelper>() {
                    new JobsHelper(m_projectDataManager),
                    new TriggerConditionsHelper(m_projectDataManager),
                    new ActionsHelper(m_projectDataManager),
                    new DbCommunicationsHelper(m_projectDataManager),
                    new OperationsHelper(m_projectDataManager),
                    new ExternalCommunicationsHelper(m_projectDataManager) };
        }

        /// <summary>
        /// 設定された項目でデータ数チェックを行う
        /// 2047チェック向
        /// </summary>
        /// <returns>データ数チェック成功であればFalse</returns>
        private bool CalcHighCheckDataCount()
        {
            // Returns true for an overrun, the reverse of CalcDataCount. With max 8192, isNG
            // becomes true if any selected job's HighSpeed score exceeds it; when
            // ProjHighSpeedComponentScore is requested, that flag is then ANDed with the project
            // score exceeding 8192. For example, a job at 9000 with the project at 8000 gives true
            // & false, which is false.
            bool ret = true;
            bool isNG = false;
            int max = 8192; // 2048 * 4
            // Results are cleared and none are added, so GetResult is empty after this runs, and
            // no error codes are recorded.
            m_checkResults = new List<CheckResult>();
            if (IsCalcJobsData())
            {
                List<ushort> jobids = new JobsHelper(m_projectDataManager).GetValidJobID();
                foreach (ushort jobid in jobids)
                {
                    //指定されたジョブIDで絞り込む
                    if (m_jobID == 0 || jobid == m_jobID)
                    {
                        if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.JobsHighSpeedComponentScore)))
                        {
                            JobsHelper jobshelper = new JobsHelper(m_projectDataManager);
                            int iCurrentValue = GetJobsHighSpeedComponentScore(jobid);
                            if (iCurrentValue > max)
                            {
                                isNG = true;
                            }
                        }
                    }
                }
            }
            ret = isNG;
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.ProjHighSpeedComponentScore)))
            {
                //プロジェクトHighSpeed用デバイスメモリポイントを計算
                int iCurrentValue = GetHighSpeedComponentScore();
                ret &= (iCurrentValue > max);
            }
            return ret;
        }

        /// <summary>
        /// プロジェクトHighSpeed用デバイスメモリポイント数の取得
        /// </summary>
        /// <returns></returns>
        private bool CalcProjHighSpeedComponetScore_8192()
        {
            //２０４８＊４
            int intMax = 8192;

            //HighSpeed
            int iCurrentValue = GetHighSpeedComponentScore();

            // True means the project HighSpeed score exceeds 8192; exactly 8192 gives false.
            bool ret = (iCurrentValue > intMax);
            return ret;
        }
        /// <summary>
        /// ジョブごとのHighSpeed用デバイスメモリポイントの計算を行う
        /// 8192 チェック向
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        private bool CalcJobsHighSpeedComponentScore_8192(ushort jobID)
        {
            JobsHelper jobshelper = new JobsHelper(m_projectDataManager);
            int max = 8192;
            int iCurrentValue = GetJobsHighSpeedComponentScore(jobID);
            // True on an overrun of 8192; no result or error is recorded.
            bool ret = (iCurrentValue > max);
            return ret;
        }


        /// <summary>
        /// ジョブごとのデータ数チェックを行う
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        private bool CalcHighSpeedJobsData(ushort jobID)
        {
            // Gives false when JobsHighSpeedComponentScore is not requested, so no job then counts
            // as over.
            bool ret = false;
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.JobsHighSpeedComponentScore)))
            {
                ret = CalcJobsHighSpeedComponentScore_8192(jobID);
            }
            return ret;
        }

        /// <summary>
        /// 設定された2つの項目でデータ数チェックを行う
        /// </summary>
        /// <returns>データ数チェック成功の可否</returns>
        private bool CalcHighSpeedDataCount()
        {
            // Stops at the first selected job whose HighSpeed score exceeds 8192 and returns true;
            // only if none does is the project score checked, when requested. For example, jobs at
            // 5000 and 9000 return true at the second job without computing the project score.
            bool ret = false;
            m_checkResults = new List<CheckResult>();
            List<ushort> jobids = new JobsHelper(m_projectDataManager).GetValidJobID();
            foreach (ushort jobid in jobids)
            {
                //指定されたジョブIDで絞り込む
                if (m_jobID == 0 || jobid == m_jobID)
                {
                    if (CalcHighSpeedJobsData(jobid))
                    {
                        return true;
                    }
                }
            }
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.ProjHighSpeedComponentScore)))
            {
                ret = CalcProjHighSpeedComponetScore_8192();
            }
            return ret;
        }

        /// <summary>
        /// プロジェクトHighSpeed用デバイスメモリポイント数のチェックを行う
        /// </summary>
        /// <returns>データ数チェック成功の結果</returns>
        public bool CheckHighSpeedCheck()
        {
            // Prepares the same way as CheckDataCount, but the result is true when a HighSpeed
            // score exceeds 8192, and no CheckResult entries or error codes are produced.
            m_errorInfo.Initialize();
            m_projectDataCache.OnCache();

            //ジョブを使うデータ数のチェックならジョブ毎のデータ数を取得しておく
            if (IsUsedJobsData())
            {
                GetJobsDataCalcInfo(m_jobID);
            }
            CreateHelper();

            bool ret = CalcHighSpeedDataCount();

            m_projectDataCache.OffCache();

            return ret;
        }

        /// <summary>
        /// 文字列取得項目毎の文字数オーバーのチェック
        /// </summary>
        /// <returns>データ数チェック成功の結果</returns>
        public bool CheckJobsStringLength()
        {
            // Prepares the same way as CheckDataCount and returns true when some selected job's
            // string length exceeds 2048; unless JobsStringLength is in the categories, the result
            // is always false.
            m_errorInfo.Initialize();
            m_projectDataCache.OnCache();

            //ジョブを使うデータ数のチェックならジョブ毎のデータ数を取得しておく
            if (IsUsedJobsData())
            {
                GetJobsDataCalcInfo(m_jobID);
            }
            CreateHelper();
            // Calls the parameterless overload, not CalcJobsStringLength(ushort), which checks
            // against 90000 and records results.
            bool ret = CalcJobsStringLength();

            m_projectDataCache.OffCache();

            return ret;
        }

        /// <summary>
        /// データ数チェックを行う
        /// </summary>
        /// <returns></returns>
        private bool CalcJobsStringLength()
        {
            // Returns at the first selected job over 2048 and leaves m_checkResults empty.
            bool ret = false;
            m_checkResults = new List<CheckResult>();

            List<ushort> jobids = new JobsHelper(m_projectDataManager).GetValidJobID();
            foreach (ushort jobid in jobids)
            {
                //指定されたジョブIDで絞り込む
                if (m_jobID == 0 || jobid == m_jobID)
                {
                    if (CalcJobsDataCheck_2048(jobid))
                    {
                        return true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 項目を指定して、データ数チェックを行う
        /// </summary>
        /// <returns>データ数チェック成功の可否</returns>
        private bool CalcJobsDataCheck_2048(ushort jobID)
        {
            bool ret = false;
            if (m_calcCategorys.Exists(calcCategory => ((object)calcCategory).Equals(CalcCategory.JobsStringLength)))
            {
                ret = CalcJobsStringLength_2048(jobID);
            }
            return ret;
        }

        /// <summary>
        ///  文字列取得項目毎の文字数の計算を行う
        /// </summary>
        /// <returns></returns>
        private bool CalcJobsStringLength_2048(ushort jobID)
        {
            int iCurrentValue = GetStringLength(jobID);
            int intMax = 2048;
            // The test is strictly greater than: 2048 characters pass and 2049 report an overrun.
            bool ret = (iCurrentValue > intMax);

            return ret;
        }
    }
}
