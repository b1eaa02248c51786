/*
 * Keeps a project's job control table and its job notice request table consistent with each other,
 * and answers per-job queries and checks over them. Both tables are reached only through the two
 * accessors taken from ProjectDataManager. Most edits follow one cycle: read a DataTable from an
 * accessor, wrap its rows in column-data objects, change them through those wrappers, and write
 * the table back with SetData or a Set/ReplaceAll helper. Check methods usually reset the shared
 * m_errorInfo first, then run several checks that each append errors, and combine their results
 * with a non-short-circuit &=. Most single-job queries require exactly one matching valid job row
 * and throw InvalidOperationException otherwise.
 */
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 作業制御データを扱うヘルパークラスです。
    /// </summary>
    internal class JobsHelper : CategoryHelper, IJobsHelper
    {
        /// <summary>
        /// Accessor for the job control table. It is taken from the ProjectDataManager in the
        /// constructor, and every job-table read and write in this class goes through it.
        /// </summary>
        private JobsAccessor m_jobsAccessor;
        /// <summary>
        /// Accessor for the job notice request table, whose rows are keyed by job ID, notice code
        /// and notice ID (the order AddNewJobNoticeData passes them to InitializeData).
        /// </summary>
        private JobsNoticeDataAccessor m_jobsNoticeDataAccessor;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータ管理クラス</param>
        public JobsHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
            this.m_jobsAccessor = projectDataManager.JobsAccessor;
            this.m_jobsNoticeDataAccessor = projectDataManager.JobsNoticeDataAccessor;
        }

        /// <summary>
        /// プロジェクトデータを初期化します。
        /// </summary>
        /// <param name="ds">プロジェクトデータ</param>
        public override void InitializeData(DataSet ds)
        {
            // Both tables are reloaded from the same DataSet, so after this call the job rows and
            // their notice rows come from one source.
            this.m_jobsAccessor.ReplaceAllData(ds, true);
            this.m_jobsNoticeDataAccessor.ReplaceAllData(ds, true);
        }

        /// <summary>
        /// IJobsHelper.Accessと同機能です。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool GetJobData(out DataTable dt)
        {
            // Passes 0 as the job key, as the overloads without a job ID do throughout this class;
            // InitializeReferenceData reads the table it rewrites with this same call.
            dt = this.m_jobsAccessor.GetDataByKey(0);
            return true;
        }

        /// <summary>
        /// IJobsHelper.Accessと同機能です。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool GetJobData(ushort jobID, out DataTable dt)
        {
            // The table comes back from the accessor as it is, and the method reports true in
            // every case, so callers cannot detect a missing job from the return value.
            dt = this.m_jobsAccessor.GetDataByKey(jobID);
            return true;
        }

        /// <summary>
        /// IJobsHelper.Accessと同機能です。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool SetJobData(DataTable dt)
        {
            // The table is written first, so the IsValidData check below is made against the data
            // as just stored.
            this.m_jobsAccessor.SetData(dt);
            // Both helpers are built on the same ProjectDataManager, so the removals below act on
            // the same project data as this helper.
            ActionsHelper actionsHelper = new ActionsHelper(this.ProjectDataManager);
            TriggerConditionsHelper triggerConditionsHelper = new TriggerConditionsHelper(this.ProjectDataManager);

            //データセットから削除されたジョブのデータを削除する
            List<JobsColumnsData> jobArray = JobsColumnsData.GetLists(dt, m_dataLinkHelper);
            foreach (JobsColumnsData jobData in jobArray)
            {
                // The accessor takes keys as arrays, and the job table key has one part, the job
                // ID.
                var key = new ushort[] { jobData.JobId };
                if (!m_jobsAccessor.IsValidData(key))
                {
                    //作業制御通知要求テーブル
                    m_jobsNoticeDataAccessor.RemoveData(key);

                    //アクション定義テーブル
                    actionsHelper.RemoveData(jobData.JobId);

                    //トリガ条件定義テーブル
                    triggerConditionsHelper.RemoveData(jobData.JobId);
                }
            }

            // Returns true whatever the loop found or removed.
            return true;
        }

        /// <summary>
        /// IJobsHelper.JobNoticeAccessと同機能です。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool GetJobNoticeData(out DataTable dt)
        {
            // Three-part key of job ID, notice code and notice ID; the overloads below fill in the
            // leading parts and leave the rest 0.
            dt = this.m_jobsNoticeDataAccessor.GetDataByKey(0, 0, 0);
            return true;
        }

        /// <summary>
        /// IJobsHelper.JobNoticeAccessと同機能です。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool GetJobNoticeData(ushort jobID, out DataTable dt)
        {
            dt = this.m_jobsNoticeDataAccessor.GetDataByKey(jobID, 0, 0);
            return true;
        }

        /// <summary>
        /// IJobsHelper.JobNoticeAccessと同機能です。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool GetJobNoticeData(ushort jobID, ushort noticeCode, out DataTable dt)
        {
            dt = this.m_jobsNoticeDataAccessor.GetDataByKey(jobID, noticeCode, 0);
            return true;
        }

        /// <summary>
        /// IJobsHelper.JobNoticeAccessと同機能です。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool SetJobNoticeData(DataTable dt)
        {
            this.m_jobsNoticeDataAccessor.SetData(dt);
            return true;
        }

        /// <summary>
        /// 追加時に使うためのデータをデータテーブルに追加します。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool AddNewData(out ushort jobID)
        {
            // Asks the accessor for one fresh ID, passing an empty exclusion list, then builds the
            // job row and all its default notice rows under that ID. The new ID is handed back
            // through jobID.
            jobID = this.m_jobsAccessor.GetNewID(new ushort[] { }, 1)[0];
            this.AddNewJobData(jobID);
            this.AddNewJobNoticeData(jobID);

            return true;
        }

        /// <summary>
        /// 新しいidを指定個取得します。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public ushort[] GetNewJobID(int count)
        {
            // Returns count fresh IDs in one call, with an empty list for the IDs to exclude.
            return this.m_jobsAccessor.GetNewID(new ushort[] { }, count);
        }

        /// <summary>
        /// 有効データのジョブ名を取得します。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public Dictionary<ushort, string> GetValidJobName()
        {
            // Builds an ID-to-name map from the valid job rows.
            List<JobsColumnsData> jobArray = GetJobsValidData();
            Dictionary<ushort, string> jobNames = new Dictionary<ushort, string>();
            foreach (JobsColumnsData jobData in jobArray)
            {
                // Dictionary.Add throws ArgumentException if two valid rows share a JobId.
                jobNames.Add(jobData.JobId, jobData.JobName);
            }
            return jobNames;
        }

        /// <summary>
        /// 有効データのジョブIDを取得します。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public List<ushort> GetValidJobID()
        {
            // Same source as GetValidJobName; IDs keep the order in which GetJobsValidData
            // returned the rows.
            List<JobsColumnsData> jobArray = GetJobsValidData();
            List<ushort> jobIDs = new List<ushort>();
            foreach (JobsColumnsData jobData in jobArray)
            {
                jobIDs.Add(jobData.JobId);
            }
            return jobIDs;
        }

        /// <summary>
        /// トリガアクセスタイプコードを取得します。
        /// 取得されない場合は0を返します。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public ushort GetTriggerAccessTypeCode(ushort jobID)
        {
            // Lookup by a single job ID, which should yield exactly one row.
            List<JobsColumnsData> jobArray = GetJobsValidData(jobID);
            ushort triggerAccessTypeCode = 0;
            // Exactly one row is accepted. Zero rows (unknown job) or several rows both lead to
            // InvalidOperationException, so the 0 set above is replaced whenever the method
            // returns.
            if (1 == jobArray.Count)
            {
                triggerAccessTypeCode = jobArray[0].TriggerAccessTypeCode;
            }
            else
            {
                throw new System.InvalidOperationException();
            }

            return triggerAccessTypeCode;
        }

        /// <summary>
        /// トリガバッファ有フラグを取得します。
        /// </summary>
        /// <returns></returns>
        public bool IsTriggerBuffering(ushort jobID)
        {
            // Same one-row rule as GetTriggerAccessTypeCode; the flag itself comes from the row's
            // IsTriggerBuffering.
            List<JobsColumnsData> jobArray = GetJobsValidData(jobID);
            bool isTriggerBuffering = false;
            if (1 == jobArray.Count)
            {
                isTriggerBuffering = jobArray[0].IsTriggerBuffering();
            }
            else
            {
                throw new System.InvalidOperationException();
            }

            return isTriggerBuffering;
        }

        /// <summary>
        /// 機器の指定ビットがONした場合のみ監視有かチェックします
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool IsMonitoringTargetDataTriggerOnly(ushort jobID)
        {
            // Same one-row rule; throws InvalidOperationException unless exactly one valid row
            // matches jobID.
            List<JobsColumnsData> jobArray = GetJobsValidData(jobID);
            bool isMonitoringTargetDataTriggerOnly = false;
            if (1 == jobArray.Count)
            {
                isMonitoringTargetDataTriggerOnly = jobArray[0].IsMonitoringTargetDataTriggerOnly();
            }
            else
            {
                throw new System.InvalidOperationException();
            }

            return isMonitoringTargetDataTriggerOnly;
        }

        /// <summary>
        /// 高速アクセス有かチェックします。
        /// </summary>
        /// <returns></returns>
        public bool IsTriggerHighSpeedAccess(ushort jobID)
        {
            // Same one-row rule; the answer comes from the row's IsTriggerHighSpeedAccess.
            List<JobsColumnsData> jobArray = GetJobsValidData(jobID);
            bool isTriggerHighSpeedAccess = false;
            if (1 == jobArray.Count)
            {
                isTriggerHighSpeedAccess = jobArray[0].IsTriggerHighSpeedAccess();
            }
            else
            {
                throw new System.InvalidOperationException();
            }

            return isTriggerHighSpeedAccess;
        }

        /// <summary>
        /// エラー情報を生成します。
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public ErrorInfo CreateErrorInfo(ushort jobID, int errorCode)
        {
            // Takes the first matching row without a count check. An unknown job gives an empty
            // list, and the indexer then throws ArgumentOutOfRangeException.
            JobsColumnsData jobColumnData = GetJobsValidData(jobID)[0];
            // A new ErrorInfo is built and returned here; the helper's own m_errorInfo is left
            // untouched.
            ErrorInfo errorInfo = new ErrorInfo();
            errorInfo.Add((int)errorCode, jobColumnData, string.Empty);
            return errorInfo;
        }

        /// <summary>
        /// IJobsHelper.GetReferenceIDと同機能です。
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="referenceIDInfos"></param>
        /// <returns></returns>
        public bool GetReferenceID(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            // Uses the private overload, which collects reference IDs from the job's row and from
            // all its notice rows (notice code 0).
            referenceIDInfos = this.GetReferenceID(jobID);
            return true;
        }

        /// <summary>
        /// IJobsHelper.GetDataCountCalcInfoと同機能です。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool GetDataCountCalcInfo(ushort jobID, DataCountCalcInfo dataCountCalcInfo)
        {
            // Job rows and notice rows go into one list so that the base calculation fills the
            // caller's dataCountCalcInfo from both tables in a single pass.
            List<ColumnsData> datas = new List<ColumnsData>();

            datas.AddRange(this.GetJobsValidData(jobID));
            datas.AddRange(this.GetJobsNoticeValidData(jobID, 0));
            this.GetDataCountCalcInfoOfColumnsData(datas, dataCountCalcInfo);

            return true;
        }

        /// <summary>
        /// IJobsHelper.GetReferenceIDOfHighSpeedSelectDataと同機能です。
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="referenceIDInfos"></param>
        /// <returns></returns>
        public bool GetReferenceIDOfHighSpeedSelectData(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            referenceIDInfos = new List<ReferenceIDInfo>();
            // Job-table results are added before notice-table results, so the returned list keeps
            // that order.
            List<ColumnsData> jobsColumnDatas = this.GetJobsValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(this.GetReferenceIDOfHighSpeedSelectDataOfColumnsData(jobsColumnDatas));

            List<ColumnsData> jobsNoticeColumnDatas = this.GetJobsNoticeValidData(jobID, 0).ToList<ColumnsData>();
            referenceIDInfos.AddRange(this.GetReferenceIDOfHighSpeedSelectDataOfColumnsData(jobsNoticeColumnDatas));

            return true;
        }

        /// <summary>
        /// IJobsHelper.GetConstStringNumと同機能です。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public decimal GetConstStringNum(ushort jobID)
        {
            // Adds up separate totals for the job table and the notice table; decimal is the type
            // the base helper returns.
            decimal num = 0;

            //作業制御テーブル
            List<ColumnsData> jobsColumnDatas = this.GetJobsValidData(jobID).ToList<ColumnsData>();
            num += this.GetConstStringNumOfColumnsData(jobsColumnDatas);

            //作業制御通知要求テーブル
            List<ColumnsData> jobsNoticeColumnDatas = this.GetJobsNoticeValidData(jobID, 0).ToList<ColumnsData>();
            num += this.GetConstStringNumOfColumnsData(jobsNoticeColumnDatas);

            return num;
        }

        /// <summary>
        /// IJobsHelper.GetJobNamesUsedReferenceIDInfoと同機能です。
        /// </summary>
        /// <param name="referenceIDInfo"></param>
        /// <param name="jobNames"></param>
        /// <returns></returns>
        public bool GetJobNamesUsedReferenceIDInfo(ReferenceIDInfo referenceIDInfo, out List<string> jobNames)
        {
            jobNames = new List<string>();
            // Wrapped in a one-element list because GetExistDataOfColumnsData takes a list of
            // reference IDs.
            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>()
            {
                referenceIDInfo,
            };

            //作業制御データ
            {
                // Each job row that uses the reference ID contributes its own name.
                List<ColumnsData> datas = this.GetExistDataOfColumnsData(infos, GetJobsValidData().ToList<ColumnsData>());
                foreach (JobsColumnsData d in datas)
                {
                    jobNames.Add(d.JobName);
                }
            }

            //作業制御通知要求データ
            {
                // Each notice row that uses the reference ID contributes the name of its owning
                // job. A job is listed once for its own row and once more for each such notice
                // row; duplicates are not removed.
                List<ColumnsData> datas = this.GetExistDataOfColumnsData(infos, GetJobsNoticeValidData().ToList<ColumnsData>());
                foreach (JobsNoticeDataColumnsData d in datas)
                {
                    // The owning job is found through the notice row's JobId, and the first match
                    // is used.
                    List<JobsColumnsData> jobs = this.GetJobsValidData(d.JobId);
                    jobNames.Add(jobs[0].JobName);
                }
            }

            return true;
        }

        /// <summary>
        /// IJobsHelper.GetChangeIDInfoOrderToIDと同機能です。
        /// </summary>
        /// <param name="changedIDInfos"></param>
        /// <returns></returns>
        public override bool GetChangeIDInfoOrderToID(out List<ChangedIDInfo> changedIDInfos)
        {
            changedIDInfos = new List<ChangedIDInfo>();

            ChangedIDInfo changedIDInfo = null;

            // Only one renumbering source exists for this helper, so the list always holds exactly
            // one entry.
            changedIDInfo = this.GetChangedIDInfoOrderToJobID();
            changedIDInfos.Add(changedIDInfo);

            return true;
        }

        /// <summary>
        /// 参照IDを参照しているデータを初期化します。
        /// </summary>
        /// <param name="infos">参照IDのリスト</param>
        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            // Empty list: neither table is read or rewritten.
            if (0 == infos.Count)
            {
                return;
            }

            //作業制御テーブルの初期化
            {
                // Loads the table with key 0, wraps its rows, lets the base method clear
                // references to infos through the wrappers, and writes the same DataTable back.
                // The wrappers are built over dt's rows, so their edits are what SetData stores.
                DataTable dt = m_jobsAccessor.GetDataByKey(0);
                List<JobsColumnsData> jobsList = JobsColumnsData.GetLists(dt, m_dataLinkHelper);
                List<ColumnsData> cols = jobsList.ToList<ColumnsData>();
                InitializeReferenceData(cols, infos);
                m_jobsAccessor.SetData(dt);
            }

            //作業制御通知要求テーブルの初期化
            {
                // Same load-wrap-reset-store cycle for the notice table.
                DataTable dt = m_jobsNoticeDataAccessor.GetDataByKey(0, 0, 0);
                List<JobsNoticeDataColumnsData> jobsNoticeList = JobsNoticeDataColumnsData.GetLists(dt, m_dataLinkHelper);
                List<ColumnsData> cols = jobsNoticeList.ToList<ColumnsData>();
                InitializeReferenceData(cols, infos);
                m_jobsNoticeDataAccessor.SetData(dt);
            }
        }

        /// <summary>
        /// IJobsHelper.ChangeIDと同機能です。
        /// </summary>
        /// <param name="changedIDInfos"></param>
        /// <returns></returns>
        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            // The wrapper objects are shared between list1/list2 and the combined list. IDs
            // changed through the combined list are therefore already in list1 and list2 when each
            // accessor is refilled from its own list.
            List<JobsColumnsData> list1 = this.GetJobsValidData();
            List<JobsNoticeDataColumnsData> list2 = this.GetJobsNoticeValidData();

            List<ColumnsData> list = new List<ColumnsData>();
            list.AddRange(list1);
            list.AddRange(list2);

            this.ChangeIDOfColumnsData(changedIDInfos, list);

            // Each accessor gets only its own row type, so the job table is never refilled with
            // notice rows or the other way round.
            this.ReplaceAllDataFromColumnsData(this.m_jobsAccessor, list1.ToList<ColumnsData>());
            this.ReplaceAllDataFromColumnsData(this.m_jobsNoticeDataAccessor, list2.ToList<ColumnsData>());

            return true;
        }

        /// <summary>
        /// IJobsHelper.OptimizaeDataと同機能です。
        /// </summary>
        /// <returns></returns>
        public override bool OptimaizeData()
        {
            // Same shared-wrapper pattern as ChangeID: optimize over the combined list, then store
            // each table from its own list.
            List<JobsColumnsData> list1 = this.GetJobsValidData();
            List<JobsNoticeDataColumnsData> list2 = this.GetJobsNoticeValidData();

            List<ColumnsData> list = new List<ColumnsData>();
            list.AddRange(list1);
            list.AddRange(list2);

            this.OptimizeOfColumnsData(list);

            this.ReplaceAllDataFromColumnsData(this.m_jobsAccessor, list1.ToList<ColumnsData>());
            this.ReplaceAllDataFromColumnsData(this.m_jobsNoticeDataAccessor, list2.ToList<ColumnsData>());

            return true;
        }

        /// <summary>
        /// IJobsHelper.GetDataVersionと同機能です。
        /// </summary>
        /// <returns></returns>
        public override DataVersion GetDataVersion()
        {
            List<DataVersion> dataVersions = new List<DataVersion>();
            // One DataVersion per valid job row and one per valid notice row; Integrate below
            // merges them with the extra function-usage version.
            var jans = this.GetJobsValidData().Select<JobsColumnsData, DataVersion>(
                delegate(JobsColumnsData dev) { return dev.GetDataVersion(); });
            dataVersions.AddRange(jans);

            var jnns = this.GetJobsNoticeValidData().Select<JobsNoticeDataColumnsData, DataVersion>(
                delegate(JobsNoticeDataColumnsData notice) { return notice.GetDataVersion(); });
            dataVersions.AddRange(jnns);

            // Extra version that carries only function flags derived from project-wide counts
            // rather than from a single row.
            DataVersion dataVersion = new DataVersion();
            {
                DataCounter counter = new DataCounter(this.ProjectDataManager);

                //ハイスピードチェック
                {
                    List<DataCounter.CalcCategory> categorys = new List<DataCounter.CalcCategory>()
                    {
                        DataCounter.CalcCategory.ProjHighSpeedComponentScore,
                        DataCounter.CalcCategory.JobsHighSpeedComponentScore,
                        DataCounter.CalcCategory.JobsStringLength,
                    };
                    // The category list must be set before CheckHighSpeedCheck. It stays on the
                    // counter when CheckJobsStringLength runs below.
                    counter.CalcCategorys = categorys;
                    bool useHighSpeedCheck = counter.CheckHighSpeedCheck();
                    if (useHighSpeedCheck)
                    {
                        // Set only when the high-speed check reports that the feature is used.
                        dataVersion.SetUsedFuncion(DataVersion.FunctionNo.No21);
                    }
                }

                //作業名の文字数上限緩和
                {
                    // Reuses the same counter; this flag is set independently of the high-speed
                    // result.
                    bool useStringLength = counter.CheckJobsStringLength();
                    if (useStringLength)
                    {
                        dataVersion.SetUsedFuncion(DataVersion.FunctionNo.No22);
                    }
                }
            }
            dataVersions.Add(dataVersion);

            // The merged result covers every row version plus the function flags.
            DataVersion result1 = DataVersion.Integrate(dataVersions);


            return result1;
        }

        /// <summary>
        /// IJobsHelper.CheckNotExistDataと同機能です。
        /// </summary>
        public override bool CheckNotExistData(List<ReferenceIDInfo> referenceIDInfos)
        {
            bool result = true;
            // Errors are reset once, so after the call m_errorInfo holds the errors from both
            // tables.
            this.m_errorInfo.Initialize();

            //作業制御データ
            {
                var jans = this.GetJobsValidData().ToList<ColumnsData>();
                // A non-short-circuit &= on bools, so the notice table is still checked and its
                // errors recorded after the job table fails.
                result &= this.CheckNotExistDataOfColumnsData(referenceIDInfos, jans);
            }

            //作業制御通知要求データ
            {
                var jnns = this.GetJobsNoticeValidData().ToList<ColumnsData>();
                result &= this.CheckNotExistDataOfColumnsData(referenceIDInfos, jnns);
            }

            return result;
        }

        /// <summary>
        /// IJobsHelper.CheckNotExistUseWriteComponentと同機能です。
        /// </summary>
        public override bool CheckNotExistUseWriteComponent(ushort deviceTagID)
        {
            bool result = true;
            // Same pattern: one reset, then both tables checked even after the first one fails.
            this.m_errorInfo.Initialize();

            //作業制御データ
            {
                var jans = this.GetJobsValidData().ToList<ColumnsData>();
                result &= this.CheckNotExistUseWriteComponent(deviceTagID, jans);
            }

            //作業制御通知要求データ
            {
                var jnns = this.GetJobsNoticeValidData().ToList<ColumnsData>();
                result &= this.CheckNotExistUseWriteComponent(deviceTagID, jnns);
            }

            return result;
        }

        /// <summary>
        /// 引数のデータと書込部品が重複していないかチェックします。
        /// </summary>
        public override bool CheckDuplicateWriteComponent(List<ColumnsData> targetDatas)
        {
            bool result = true;
            // Compares targetDatas against both tables; each table's duplicates are recorded even
            // if the other already failed.
            this.m_errorInfo.Initialize();

            //作業制御データ
            {
                var jans = this.GetJobsValidData().ToList<ColumnsData>();
                result &= this.CheckDuplicateWriteComponent(targetDatas, jans);
            }

            //作業制御通知要求データ
            {
                var jnns = this.GetJobsNoticeValidData().ToList<ColumnsData>();
                result &= this.CheckDuplicateWriteComponent(targetDatas, jnns);
            }

            return result;
        }

        /// <summary>
        /// IJobsHelper.CheckValidityと同機能です。
        /// </summary>
        public override bool CheckValidity(List<ReferenceIDInfo> targetInfos)
        {
            this.m_errorInfo.Initialize();

            List<ColumnsData> targetDatas = new List<ColumnsData>();
            // Both tables go into one list so the base check runs once over all rows.
            targetDatas.AddRange(this.GetJobsValidData().ToList<ColumnsData>());
            targetDatas.AddRange(this.GetJobsNoticeValidData().ToList<ColumnsData>());
            return this.CheckValidity(targetInfos, targetDatas);
        }

        /// <summary>
        /// データの追加ができるかチェックします。
        /// </summary>
        /// <returns></returns>
        public bool CheckAddingData()
        {
            this.m_errorInfo.Initialize();
            int dataNum = 0;
            // The count is whatever the accessor reports for the job table.
            m_jobsAccessor.GetDataNum(ref dataNum);
            bool result = true;
            // Comparison uses <=, so reaching the maximum already blocks adding. With the maximum
            // at M, M existing jobs fail and M−1 pass.
            if ((int)ProjectDataConst.Max.Jobs <= dataNum)
            {
                result = false;
                this.m_errorInfo.Add((int)ErrorCode.ErrorJobData.JobMaxError);
            }
            return result;
        }

        /// <summary>
        /// 引数のIDのDB通信領域無を持つジョブがあるかをチェックします。
        /// </summary>
        /// <param name="dbBufferID"></param>
        /// <returns></returns>
        public bool CheckDbBufferring(ushort dbBufferID)
        {
            this.m_errorInfo.Initialize();
            // No jobID is passed, so CheckJob uses its default of 0. The lambda captures
            // dbBufferID for each row's CheckDbBuffering call.
            return this.CheckJob((jobData) =>
            {
                return jobData.CheckDbBuffering(dbBufferID);

            });
        }

        /// <summary>
        /// トリガ条件定義データの関連チェックを行います。
        /// </summary>
        /// <returns></returns>
        public bool CheckTriggerBuffering(ushort jobID)
        {
            return true;
        }

        /// <summary>
        /// CheckHighSpeedAccessと同機能です
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool CheckHighSpeedAccess(ushort jobID)
        {
            bool result = true;
            this.m_errorInfo.Initialize();

            // Job rows for jobID are checked first, then notice rows for the same job with notice
            // code 0; both checks always run.
            result &= this.CheckJob(delegate (JobsColumnsData jobData)
            {
                return jobData.CheckHighSpeedAccess();
            }, jobID);

            result &= this.CheckJobsNotice(delegate (JobsNoticeDataColumnsData noticeData)
            {
                return noticeData.CheckHighSpeedAccess();
            }, jobID, 0);

            return result;
        }

        /// <summary>
        /// データの不正チェックを行います。
        /// </summary>
        /// <returns></returns>
        public override bool CheckData()
        {
            // The check over the default job key 0; the overload below narrows it to one job.
            return this.CheckDataError();
        }

        /// <summary>
        /// 指定ジョブのデータの不正チェックを行います。
        /// </summary>
        /// <returns></returns>
        public bool CheckData(ushort jobID)
        {
            return this.CheckDataError(jobID);
        }

        /// <summary>
        /// 作業名の重複をチェックします。
        /// </summary>
        /// <returns></returns>
        public bool CheckDuplicateName()
        {
            this.m_errorInfo.Initialize();
            // Only job rows take part; notice rows have no job name.
            var jobDatas = this.GetJobsValidData().ToList<ColumnsData>();
            return this.CheckDuplicateNameData(jobDatas);
        }

        /// <summary>
        /// DB通信領域無MESI管理部アドレスの重複をチェックします。
        /// </summary>
        /// <returns></returns>
        public bool CheckDbBufferingCode(ushort jobID)
        {
            this.m_errorInfo.Initialize();
            // Each failing job row adds its own error info to the list reset just above.
            return this.CheckJob(delegate (JobsColumnsData jobData)
             {
                 return jobData.CheckDbBufferingCode();
             }, jobID);
        }

        /// <summary>
        /// 作業トリガ、DB通信領域ヘッダ、共有画面呼び出し、DB通信要求情報の通知要求データの関連をチェックします。
        /// </summary>
        /// <returns></returns>
        public bool CheckNotice(ushort jobID, ushort noticeCode)
        {
            bool result = true;
            this.m_errorInfo.Initialize();
            // Checks only the notice rows of the given code whose IsValidData is true, then the
            // undefined-row rule in CheckValidJobNotices.
            result &= this.CheckJobsNotice(delegate (JobsNoticeDataColumnsData noticeData)
            {
                return noticeData.CheckValidity();

            }, jobID, noticeCode);

            // CheckValidJobNotices counts only the errors it adds itself, so errors left by the
            // step above do not make it fail.
            result &= this.CheckValidJobNotices(jobID, noticeCode);
            return result;
        }

        /// <summary>
        /// 通知要求データにDB通信領域無があるかを確認します。
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool IsJobNotice(ushort jobID, ushort noticeCode)
        {
            List<JobsColumnsData> jobArray = GetJobsValidData(jobID);
            bool isDbBuffering = false;
            if (1 == jobArray.Count)
            {
                // Only DbBufferNotice reads the job's DB buffering flag; every other notice code
                // returns false. The one-row rule still applies and throws otherwise.
                switch (noticeCode)
                {
                    case (ushort)JobNoticeData.NoticeCode.DbBufferNotice:
                        isDbBuffering = jobArray[0].IsDbBuffering();
                        break;

                    default:
                        break;
                }
            }
            else
            {
                throw new System.InvalidOperationException();
            }

            return isDbBuffering;
        }

        /// <summary>
        /// アクセスタイプ項目で指定されたアクセス機器の項目を設定します。
        /// </summary>
        /// <param name="jobID">ボタン調査対象のジョブID</param>
        public void InitializeAccessTypeData(ushort jobID)
        {
            // Reads the job table by key directly rather than through GetJobsValidData, and
            // requires exactly one row.
            DataTable dtActions = this.m_jobsAccessor.GetDataByKey(jobID);
            List<JobsColumnsData> actionList = JobsColumnsData.GetLists(dtActions, m_dataLinkHelper);

            DataTable dt = this.m_jobsNoticeDataAccessor.GetDataByKey(jobID, 0, 0);
            List<JobsNoticeDataColumnsData> list = JobsNoticeDataColumnsData.GetLists(dt, m_dataLinkHelper);

            // The count is checked before any row is changed, so an unknown job throws without
            // modifying or writing either table.
            if (1 == actionList.Count)
            {
                actionList[0].InitializeAccessTypeData();
            }
            else
            {
                throw new System.InvalidOperationException();
            }

            foreach (var data in list)
            {
                // Re-runs on each of the job's notice rows the initialization that
                // AddNewJobNoticeData applies to a fresh row, keeping the row's own three key
                // values.
                data.InitializeData(data.JobId, data.JobNoticeCode, data.NoticeId);
            }

            //テーブルにセット
            this.m_jobsAccessor.SetData(dtActions);
            // Both tables are written back only after all edits, job table first.
            this.m_jobsNoticeDataAccessor.SetData(dt);
        }

        /// <summary>
        /// 作業の事前処理に関する項目を設定します。
        /// </summary>
        /// <param name="jobID">ボタン調査対象のジョブID</param>
        public void InitializePreProccess(ushort jobID)
        {
            // There is no count check here; if no row matches, the loop does nothing and an empty
            // list is passed on.
            List<JobsColumnsData> jobList = GetJobsValidData(jobID);
            foreach (JobsColumnsData job in jobList)
            {
                job.InitializePreProccess();
            }
            this.SetDataFromColumnsData(this.m_jobsAccessor, jobList.ToList<ColumnsData>());

            // Only WorkTriggerNotice rows of this job are reinitialized; the post-process variant
            // below uses ScreenCallNotice instead.
            List<JobsNoticeDataColumnsData> dbBuffArray = GetJobsNoticeValidData(jobID, (ushort)JobNoticeData.NoticeCode.WorkTriggerNotice);
            foreach (var data in dbBuffArray)
            {
                data.InitializeData(data.JobId, data.JobNoticeCode, data.NoticeId);
            }
            this.SetDataFromColumnsData(this.m_jobsNoticeDataAccessor, dbBuffArray.ToList<ColumnsData>());
        }

        /// <summary>
        /// 作業の事後処理に関する項目を設定します。
        /// </summary>
        /// <param name="jobID">ボタン調査対象のジョブID</param>
        public void InitializePostProccess(ushort jobID)
        {
            List<JobsColumnsData> jobList = GetJobsValidData(jobID);
            foreach (JobsColumnsData job in jobList)
            {
                job.InitializePostProccess();
            }
            this.SetDataFromColumnsData(this.m_jobsAccessor, jobList.ToList<ColumnsData>());

            // Only ScreenCallNotice rows of this job are reset, with the same key-preserving
            // initialization as for new rows.
            List<JobsNoticeDataColumnsData> dbBuffArray = GetJobsNoticeValidData(jobID, (ushort)JobNoticeData.NoticeCode.ScreenCallNotice);
            foreach (var data in dbBuffArray)
            {
                data.InitializeData(data.JobId, data.JobNoticeCode, data.NoticeId);
            }
            this.SetDataFromColumnsData(this.m_jobsNoticeDataAccessor, dbBuffArray.ToList<ColumnsData>());
        }

        /// <summary>
        /// Resets the access type code on the single row for jobID and stores the table. Throws
        /// InvalidOperationException without writing unless exactly one row matches.
        /// </summary>
        public void InitializeAccessTypeCode(ushort jobID)
        {
            DataTable dtJob = this.m_jobsAccessor.GetDataByKey(jobID);
            List<JobsColumnsData> jobList = JobsColumnsData.GetLists(dtJob, m_dataLinkHelper);
            if (1 == jobList.Count)
            {
                jobList[0].InitializeAccessTypeCode();
            }
            else
            {
                throw new System.InvalidOperationException();
            }

            //テーブルにセット
            this.m_jobsAccessor.SetData(dtJob);
        }

        /// <summary>
        /// トリガアクセスタイプコードが初期値かどうか取得します。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool IsTriggerJudgementDefault(ushort jobID)
        {
            // One-row rule again; throws InvalidOperationException for an unknown job or
            // duplicates.
            List<JobsColumnsData> jobList = GetJobsValidData(jobID);
            bool isTriggerJudgementDefault = false;
            if (1 == jobList.Count)
            {
                isTriggerJudgementDefault = jobList[0].IsTriggerJudgementDefault();
            }
            else
            {
                throw new System.InvalidOperationException();
            }

            return isTriggerJudgementDefault;
        }

        /// <summary>
        /// 作業トリガボタン押下時の事前処理書込設定が、
        /// 未設定または非定型そのままかチェックします。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool IsPreProcessDefault(ushort jobID)
        {
            // Same one-row rule; the row's IsPreProcessDefault gives the answer.
            List<JobsColumnsData> jobList = GetJobsValidData(jobID);
            bool isPreProcessDefault = false;
            if (1 == jobList.Count)
            {
                isPreProcessDefault = jobList[0].IsPreProcessDefault();
            }
            else
            {
                throw new System.InvalidOperationException();
            }

            return isPreProcessDefault;
        }

        /// <summary>
        /// 作業を実行完了した際に行う事後処理定義が、
        /// 未設定または非定型そのままかチェックします。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool IsPostProcessDefault(ushort jobID)
        {
            // Same one-row rule; the row's IsPostProcessDefault gives the answer.
            List<JobsColumnsData> jobList = GetJobsValidData(jobID);
            bool isPostProcessDefault = false;
            if (1 == jobList.Count)
            {
                isPostProcessDefault = jobList[0].IsPostProcessDefault();
            }
            else
            {
                throw new System.InvalidOperationException();
            }

            return isPostProcessDefault;
        }

        /// <summary>
        /// 複合作業で追加時に行われる後処理が、
        /// 標準または非定型そのままかチェックします。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool IsCompositionStandard(ushort jobID)
        {
            // Same one-row rule; the row's IsCompositionStandard gives the answer.
            List<JobsColumnsData> jobList = GetJobsValidData(jobID);
            bool isCompositionStandard = false;
            if (1 == jobList.Count)
            {
                isCompositionStandard = jobList[0].IsCompositionStandard();
            }
            else
            {
                throw new System.InvalidOperationException();
            }

            return isCompositionStandard;
        }

        /// <summary>
        /// 作業に関するデータを初期値で作成します。
        /// </summary>
        private void AddNewJobData(ushort jobID)
        {
            DataTable dt = null;
            // Gets a table with the accessor's schema so the new row has the right columns.
            this.m_jobsAccessor.GetTableStructure(out dt);

            // The row is filled through the wrapper before it is added to the table, so it enters
            // the table already initialized for jobID.
            DataRow row = dt.NewRow();
            var jobData = new JobsColumnsData(row, null);
            jobData.InitializeData(jobID);
            dt.Rows.Add(row);

            //テーブルにセット
            this.m_jobsAccessor.SetData(dt);
        }

        /// <summary>
        /// 作業の通知要求データを初期値で作成します。
        /// </summary>
        /// <param name="jobID"></param>
        private void AddNewJobNoticeData(ushort jobID)
        {
            DataTable dt = null;
            this.m_jobsNoticeDataAccessor.GetTableStructure(out dt);
            // Each entry is {notice code, number of notice IDs to create}. This gives 2 + 2 + 2 +
            // 1 = 7 rows: notice IDs 1 and 2 for three codes and only 1 for DbBufferNotice.
            List<ushort[]> list = new List<ushort[]>()
            {
                //とりあえず7GOT上限の2つを作っておく。
                new ushort[]{(ushort)JobNoticeData.NoticeCode.WorkTriggerNotice, 2,},
                new ushort[]{(ushort)JobNoticeData.NoticeCode.DbBufferHeaderNotice, 2,},
                new ushort[]{(ushort)JobNoticeData.NoticeCode.ScreenCallNotice, 2,},
                new ushort[]{(ushort)JobNoticeData.NoticeCode.DbBufferNotice, 1,},
            };

            foreach (var d in list)
            {
                // Notice IDs start at 1 and run up to the count inclusive, so {code, 2} gives
                // notice IDs 1 and 2.
                for (ushort noticeID = 1; noticeID <= d[1]; noticeID++)
                {
                    DataRow row = dt.NewRow();
                    var jobNoticeData = new JobsNoticeDataColumnsData(row, m_dataLinkHelper);
                    jobNoticeData.InitializeData(jobID, d[0], noticeID);
                    dt.Rows.Add(row);
                }
            }

            // Stores all seven new rows in one SetData call.
            this.m_jobsNoticeDataAccessor.SetData(dt);
        }

        /// <summary>
        /// 参照IDを持っている場所を返します。
        /// </summary>
        /// <returns></returns>
        private List<ReferenceIDInfo> GetReferenceID(ushort jobID=0)
        {
            // jobID defaults to 0, which the public GetReferenceID never relies on because it
            // always passes its argument.
            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();

            //作業制御データ
            List<ColumnsData> datas = this.GetJobsValidData(jobID).ToList<ColumnsData>();
            infos.AddRange(this.GetReferenceIDOfColumnsData(datas));

            //作業制御通知要求データ
            List<ColumnsData> noticeDatas = this.GetJobsNoticeValidData(jobID, 0).ToList<ColumnsData>();
            infos.AddRange(this.GetReferenceIDOfColumnsData(noticeDatas));

            return infos;
        }

        /// <summary>
        /// ジョブテーブルの順番でIDが変わっている情報を取得します。
        /// </summary>
        /// <returns></returns>
        private JobsChangedIDInfo GetChangedIDInfoOrderToJobID()
        {
            // OrderBy is a stable sort, so rows with equal Order keep the order GetJobsValidData
            // returned them in.
            var sDatas = this.GetJobsValidData().OrderBy(job => job.Order);

            // IDs are renumbered 1, 2, 3, … along the sorted sequence, and only mismatches are
            // recorded. Example: sorted IDs 1, 4, 2 give no entry for 1, then 4→2 and 2→3.
            ushort newID = 1;
            JobsChangedIDInfo info = new JobsChangedIDInfo();
            foreach (JobsColumnsData job in sDatas)
            {
                if (job.JobId != newID)
                {
                    // Arguments are the current ID and then the new ID.
                    info.Add(job.JobId, newID);
                }

                newID++;
            }

            return info;
        }

        /// <summary>
        /// データのチェックを行います。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        private bool CheckDataError(ushort jobID = 0)
        {
            bool result = true;
            // Reset once here, so the four checks below accumulate into one error list.
            this.m_errorInfo.Initialize();

            // Each step is joined with a non-short-circuit &=, so every check runs and reports its
            // errors even after an earlier one fails.
            result &= this.CheckJob(delegate (JobsColumnsData jobData)
            {
                return jobData.CheckValidity();
            }, jobID);

            result &= this.CheckJobsNotice(delegate (JobsNoticeDataColumnsData noticeData)
            {
                return noticeData.CheckValidity();
            }, jobID, 0);

            // Notice code 0 is passed, the same value CheckDataError gives the notice-row check
            // above.
            result &= this.CheckValidJobNotices(jobID, 0);

            List<JobsColumnsData> jobDatas = this.GetJobsValidData(jobID);
            // Duplicate names are checked only among the rows for jobID.
            result &= this.CheckDuplicateNameData(jobDatas.ToList<ColumnsData>());

            return result;
        }

        /// <summary>
        /// 作業制御データの関連チェックを行います。
        /// </summary>
        /// <returns></returns>
        protected bool CheckJob(CheckJobMethod method, ushort jobID = 0)
        {
            // jobID defaults to 0, the value the parameterless checks rely on.
            List<JobsColumnsData> jobDatas = this.GetJobsValidData(jobID);

            bool result = true;
            foreach (var jobData in jobDatas)
            {
                // A failing row does not stop the loop: every row is checked, and each failing row
                // appends its own error info.
                if (false == method.Invoke(jobData))
                {
                    result = false;
                    this.m_errorInfo.Add(jobData.GetErrorInfo());
                }
            }

            return result;
        }

        /// <summary>
        /// 作業制御通知要求データの関連チェックを行います。
        /// </summary>
        private bool CheckJobsNotice(CheckJobsNoticeMethod method, ushort jobID = 0, ushort noticeCode = 0)
        {
            List<JobsNoticeDataColumnsData> noticeDatas = this.GetJobsNoticeValidData(jobID, noticeCode);
            // No notice rows for this key means nothing to check, which counts as success.
            if (0 == noticeDatas.Count)
            {
                return true;
            }

            bool result = true;
            foreach (var noticeData in noticeDatas)
            {
                // Rows are filtered a second time: only those whose IsValidData is true reach the
                // delegate.
                if (noticeData.IsValidData())
                {
                    if (false == method.Invoke(noticeData))
                    {
                        result = false;
                        this.m_errorInfo.Add(noticeData.GetErrorInfo());
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 作業トリガ、DB通信領域ヘッダ、共有画面呼び出し、DB通信要求情報の通知要求データの関連チェックを行います。
        /// </summary>
        /// <returns></returns>
        private bool CheckValidJobNotices(ushort jobID = 0, ushort noticeCode = 0)
        {
            //未定義vs定義済みのチェック
            int oldErrNum = this.m_errorInfo.Count();
            // The error count is taken before the loop, and the method passes only if no error was
            // added during this call.
            var jobDatas = this.GetJobsValidData(jobID);
            foreach (JobsColumnsData job in jobDatas)
            {
                var noticeDatas = this.GetJobsNoticeValidData(job.JobId, noticeCode);
                // Undefined notice rows of this job are grouped by notice code. Two or more
                // undefined rows under one code mark each of them as an error.
                var undefinedNotices = noticeDatas.Where(ntc => ntc.IsUndefinedData());
                var groupedNotices = undefinedNotices.GroupBy(ntc => ntc.JobNoticeCode);

                foreach (var notices in groupedNotices)
                {
                    if (1 < notices.Count())
                    {
                        foreach (var ntc in notices)
                        {
                            this.m_errorInfo.Add((int)ErrorCode.ErrorJobData.UndefinedJobNoticeError, ntc);
                        }

                    }
                    else
                    {
                        // A code with a single undefined row is an error only for DbBufferNotice.
                        // Example: one undefined WorkTriggerNotice row passes, while one undefined
                        // DbBufferNotice row fails.
                        foreach (var ntc in notices)
                        {
                            if ((ushort)JobNoticeData.NoticeCode.DbBufferNotice == ntc.JobNoticeCode)
                            {
                                this.m_errorInfo.Add((int)ErrorCode.ErrorJobData.UndefinedJobNoticeError, ntc);
                            }
                        }
                    }
                }
            }

            // True only when this call added no errors, whatever m_errorInfo already held.
            return (this.m_errorInfo.Count() == oldErrNum);
        }

        /// <summary>
        /// 作業の同時発行件数上限をチェックします
        /// </summary>
        /// <returns></returns>
        public bool CheckDbCommunicationMultiInsertCount(ushort jobID)
        {
            // Counts are converted to decimal so they can be compared with the decimal form of the
            // limit.
            var commDatas = this.GetDbCommunicationsValidData(jobID);
            decimal sheetMax = (decimal)DbCommConst.Max.DbCommunicationMultiInsertCount;
            foreach (var commData in commDatas)
            {
                // Only communications of type ActionBundle are limited; for each one, the
                // Command-type actions of its job are counted.
                if ((ushort)DbCommConst.CommunicationTypeCode.ActionBundle == commData.CommunicationTypeCode)
                {
                    var actions = this.GetActionsValidData(commData.JobId, (ushort)ActionsData.ActionClassification.Command);
                    decimal actionNum = (decimal)actions.Count();
                    // Reaching the limit fails, so with limit M, M command actions fail and M−1
                    // pass. The first failing communication stops the method with one error added.
                    if (sheetMax <= actionNum)
                    {
                        this.m_errorInfo.Add((int)ErrorCode.ErrorDbCommunicationsData.MaxActionsSetting);
                        return false;
                    }
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Signature for the per-row checks that CheckJob runs; returning false marks the row as
    /// failing and adds its error info.
    /// </summary>
    delegate bool CheckJobMethod(JobsColumnsData jobData);
    /// <summary>
    /// Signature for the per-row checks that CheckJobsNotice runs, applied only to rows whose
    /// IsValidData is true.
    /// </summary>
    delegate bool CheckJobsNoticeMethod(JobsNoticeDataColumnsData noticeData);
}
