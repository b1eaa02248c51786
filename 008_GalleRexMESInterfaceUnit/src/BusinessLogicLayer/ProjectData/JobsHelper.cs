/*
 * Keeps the project's job rows and their per-job notice rows in step through two accessors taken
 * from the ProjectDataManager, and answers queries, edits and checks on them. Reads fetch
 * DataTables or ColumnsData lists by job key, and writes go back through SetData,
 * SetDataFromColumnsData or ReplaceAllDataFromColumnsData. Changes made through a wrapper
 * therefore reach the store only after one of those calls. Most operations handle the job table
 * first and the notice table second. Most public check methods reset the shared m_errorInfo before
 * filling it, so callers read the errors after the check returns. When SetJobData leaves a job
 * invalid, that job's notice, action and trigger-condition rows are removed as well.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// ジョブ情報に関連する情報の処理を行うクラスです。
    /// </summary>
    internal class JobsHelper : CategoryHelper, IJobsHelper
    {
        /// <summary>
        /// Set once in the constructor from the ProjectDataManager and used for this class's direct
        /// job-table reads and writes, new-ID allocation and row counting.
        /// </summary>
        private JobsAccessor m_jobsAccessor = null;                       // ジョブ情報のアクセサ
        /// <summary>
        /// Counterpart for the notice rows, also set in the constructor. Methods that change both
        /// tables, such as AddNewData and InitializeReferenceData, write the job table first and
        /// this one second.
        /// </summary>
        private JobsNoticeDataAccessor m_jobsNoticeDataAccessor = null;   // 処理条件(ジョブ)情報のアクセサ

        #region コンストラクタ
        /// <summary>
        /// JobsHelperクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータ管理クラスのインスタンス</param>
        public JobsHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
            // ジョブ情報のアクセサを取得
            this.m_jobsAccessor = projectDataManager.JobsAccessor;
            // 処理条件(ジョブ)情報のアクセサを取得
            this.m_jobsNoticeDataAccessor = projectDataManager.JobsNoticeDataAccessor;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="ds">初期化対象</param>
        public override void InitializeData(DataSet ds)
        {
            // ジョブ情報のアクセサを初期化
            this.m_jobsAccessor.ReplaceAllData(ds, true);

            // 処理条件(ジョブ)情報のアクセサを初期化
            this.m_jobsNoticeDataAccessor.ReplaceAllData(ds, true);
        }

        /// <summary>
        /// ジョブ情報を取得します。
        /// </summary>
        /// <remarks>すべてのジョブに対する情報を取得します。</remarks>
        /// <param name="dt">ジョブ情報</param>
        /// <returns>常にTrue</returns>
        public bool GetJobData(out DataTable dt)
        {
            // Passing cnJob0ID rather than a real job ID is what makes this overload cover all
            // jobs. The caller must read the data from dt, because the return value is fixed and
            // reports nothing about the lookup.
            dt = this.m_jobsAccessor.GetDataByKey(ccJobTableDefine.cnJob0ID);
            return true;
        }

        /// <summary>
        /// ジョブ情報を取得します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">ジョブ情報</param>
        /// <returns>常にTrue</returns>
        public bool GetJobData(ushort jobID, out DataTable dt)
        {
            // Same accessor call, keyed by one job. An ID with no row is passed straight to
            // GetDataByKey, and whatever table it returns is handed back unchanged.
            dt = this.m_jobsAccessor.GetDataByKey(jobID);
            return true;
        }

        /// <summary>
        /// ジョブ情報を設定します。
        /// </summary>
        /// <param name="dt">ジョブ情報</param>
        /// <returns>常にTrue</returns>
        public bool SetJobData(DataTable dt)
        {
            // ジョブ情報を設定
            this.m_jobsAccessor.SetData(dt);

            // ジョブ情報の変更によって不要になったデータを削除する
            ActionsHelper actionsHelper = new ActionsHelper(this.ProjectDataManager);
            // SetData has already run, so the validity test in the loop below sees the rows just
            // written. Both helpers are created once, before the loop, so one instance of each
            // serves every job found invalid. Jobs in dt that are still valid cause no removals.
            TriggerConditionsHelper triggerConditionsHelper = new TriggerConditionsHelper(this.ProjectDataManager);

            // ジョブ情報を取得
            List<JobsColumnsData> jobsDatas = JobsColumnsData.GetLists(dt, this.m_dataLinkHelper);

            // ジョブ情報で不要になったデータを削除
            foreach (JobsColumnsData jobsData in jobsDatas)
            {
                // The accessor APIs take keys as arrays, so the single job ID is wrapped once
                // here. The same array is reused for the validity test and for the notice removal.
                ushort[] idsParam = new ushort[] { jobsData.JobId };

                // 一意キーからジョブ情報が有効でない場合
                if (!this.m_jobsAccessor.IsValidData(idsParam))
                {
                    // ジョブに対する処理条件(ジョブ)情報を削除
                    this.m_jobsNoticeDataAccessor.RemoveData(idsParam);

                    // ジョブに対する動作情報を削除
                    actionsHelper.RemoveData(jobsData.JobId);

                    // ジョブに対するトリガ条件情報を削除
                    triggerConditionsHelper.RemoveData(jobsData.JobId);
                }
            }

            return true;
        }

        /// <summary>
        /// 処理条件(ジョブ)情報を取得します。
        /// </summary>
        /// <remarks>すべてのジョブに対する情報を取得します。</remarks>
        /// <param name="dt">処理条件(ジョブ)情報</param>
        /// <returns>常にTrue</returns>
        public bool GetJobNoticeData(out DataTable dt)
        {
            dt = this.m_jobsNoticeDataAccessor.GetDataByKey(ccJobTableDefine.cnJob0ID, 0, 0);
            return true;
        }

        /// <summary>
        /// 処理条件(ジョブ)情報を取得します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">処理条件(ジョブ)情報</param>
        /// <returns>常にTrue</returns>
        public bool GetJobNoticeData(ushort jobID, out DataTable dt)
        {
            dt = this.m_jobsNoticeDataAccessor.GetDataByKey(jobID, 0, 0);
            return true;
        }

        /// <summary>
        /// 処理条件(ジョブ)情報を取得します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="noticeCode">処理条件(ジョブ)コード</param>
        /// <param name="dt">処理条件(ジョブ)情報</param>
        /// <returns>常にTrue</returns>
        public bool GetJobNoticeData(ushort jobID, ushort noticeCode, out DataTable dt)
        {
            // Unlike the other two overloads, this one narrows the lookup by noticeCode as well.
            // The third key stays 0 in every overload of this method.
            dt = this.m_jobsNoticeDataAccessor.GetDataByKey(jobID, noticeCode, 0);
            return true;
        }

        /// <summary>
        /// 処理条件(ジョブ)情報を設定します。
        /// </summary>
        /// <param name="dt">処理条件(ジョブ)情報</param>
        /// <returns>常にTrue</returns>
        public bool SetJobNoticeData(DataTable dt)
        {
            // 処理条件(ジョブ)情報を設定
            this.m_jobsNoticeDataAccessor.SetData(dt);
            return true;
        }

        /// <summary>
        /// 新規ジョブを追加します。
        /// </summary>
        /// <remarks>空いているジョブIDにデータを作成します。</remarks>
        /// <param name="jobID">ジョブID</param>
        /// <returns>常にTrue</returns>
        public bool AddNewData(out ushort jobID)
        {
            // 新しいジョブIDを取得
            jobID = this.m_jobsAccessor.GetNewID(new ushort[] { }, 1)[0];

            // ジョブ情報を作成
            this.AddNewJobData(jobID);

            // 処理条件(ジョブ)情報を作成
            this.AddNewJobNoticeData(jobID);

            // By this point the job row has been written, followed by the default notice rows for
            // jobID. GetNewID is asked for one ID and only element [0] is used. Because the job
            // row is written before the notice rows, an exception from AddNewJobNoticeData leaves
            // a job row without notices.
            return true;
        }

        /// <summary>
        /// 空いているジョブIDを取得します。
        /// </summary>
        /// <param name="count">取得したいジョブIDの数</param>
        /// <returns>指定数以上のジョブID</returns>
        public ushort[] GetNewJobID(int count)
        {
            // The result may hold more IDs than count, so a caller that needs exactly count IDs
            // must take the first count elements itself. The empty array passed first matches the
            // call in AddNewData.
            return this.m_jobsAccessor.GetNewID(new ushort[] { }, count);
        }

        /// <summary>
        /// ジョブID, ジョブ名を取得します。
        /// </summary>
        /// <returns>ジョブID, ジョブ名</returns>
        public Dictionary<ushort, string> GetValidJobName()
        {
            // Builds a map from each valid job's ID to its name, covering all jobs through the
            // cnJob0ID key.
            List<JobsColumnsData> lists = this.GetJobsValidData(ccJobTableDefine.cnJob0ID);

            Dictionary<ushort, string> result = new Dictionary<ushort, string>();

            foreach (JobsColumnsData list in lists)
            {
                // Dictionary.Add throws ArgumentException on a repeated key. Two valid rows
                // sharing a JobId would therefore abort the whole call rather than keep one of the
                // names.
                result.Add(list.JobId, list.JobName);
            }

            return result;
        }

        /// <summary>
        /// ジョブIDを取得します。
        /// </summary>
        /// <returns>ジョブID</returns>
        public List<ushort> GetValidJobID()
        {
            // Same source as GetValidJobName, but only the IDs are kept, in the order
            // GetJobsValidData returns them. No sorting or de-duplication is done.
            List<JobsColumnsData> lists = this.GetJobsValidData(ccJobTableDefine.cnJob0ID);

            List<ushort> result = new List<ushort>();

            foreach (JobsColumnsData list in lists)
            {
                result.Add(list.JobId);
            }

            return result;
        }

        /// <summary>
        /// トリガ起動タイプを取得します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>トリガ起動タイプ</returns>
        public ushort GetTriggerAccessTypeCode(ushort jobID)
        {
            // Exactly one valid row must match. An unknown or invalid ID gives zero rows and a
            // multi-job key gives several, and both cases end in InvalidOperationException rather
            // than a default value.
            List<JobsColumnsData> lists = this.GetJobsValidData(jobID);

            // This 0 is only a starting value. Every path either overwrites it with the row's code
            // or throws, so 0 is never returned for a missing job.
            ushort result = (ushort)0;

            if (lists.Count == 1)
            {
                result = lists[0].TriggerAccessTypeCode;
            }
            else
            {
                throw new InvalidOperationException();
            }

            return result;
        }

        /// <summary>
        /// トリガをバッファリングするかを取得します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>トリガをバッファリングする場合は、True, それ以外はFalse</returns>
        public bool IsTriggerBuffering(ushort jobID)
        {
            // Same exactly-one-row rule as GetTriggerAccessTypeCode. The buffering flag itself is
            // computed by the job row's IsTriggerBuffering.
            List<JobsColumnsData> lists = this.GetJobsValidData(jobID);

            bool result = false;

            if (lists.Count == 1)
            {
                result = lists[0].IsTriggerBuffering();
            }
            else
            {
                throw new InvalidOperationException();
            }

            return result;
        }

        /// <summary>
        /// 監視対象デバイスのトリガ条件のみかを取得します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>監視対象デバイスのトリガ条件のみの場合は、True, それ以外はFalse</returns>
        public bool IsMonitoringTargetDataTriggerOnly(ushort jobID)
        {

            // Follows the same single-row rule: zero or several valid rows throw instead of
            // returning false.
            List<JobsColumnsData> lists = this.GetJobsValidData(jobID);

            bool result = false;

            if (lists.Count == 1)
            {
                result = lists[0].IsMonitoringTargetDataTriggerOnly();
            }
            else
            {
                throw new InvalidOperationException();
            }

            return result;
        }

        /// <summary>
        /// トリガを高速アクセスするかを取得します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>トリガを高速アクセスする場合は、True, それ以外はFalse</returns>
        public bool IsTriggerHighSpeedAccess(ushort jobID)
        {
            // Follows the same single-row rule. The answer comes from the job row's
            // IsTriggerHighSpeedAccess.
            List<JobsColumnsData> lists = this.GetJobsValidData(jobID);

            bool result = false;

            if (lists.Count == 1)
            {
                result = lists[0].IsTriggerHighSpeedAccess();
            }
            else
            {
                throw new InvalidOperationException();
            }

            return result;

        }

        /// <summary>
        /// エラー情報を作成します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="errorCode">エラーコード</param>
        /// <returns>エラー情報</returns>
        public ErrorInfo CreateErrorInfo(ushort jobID, int errorCode)
        {
            // Uses the row at index cnArrayStart0 of the valid rows for jobID. If the list is
            // shorter than that index, the List indexer throws ArgumentOutOfRangeException, so the
            // job must exist and be valid before this call.
            ColumnsData columnsData = this.GetJobsValidData(jobID)[ccJobTableDefine.cnArrayStart0];

            ErrorInfo errorInfo = new ErrorInfo();

            // The new ErrorInfo holds one entry for errorCode, tied to that row. The shared
            // m_errorInfo is not touched, so this call does not disturb errors gathered by the
            // check methods.
            errorInfo.Add(errorCode, columnsData, String.Empty);

            return errorInfo;
        }

        /// <summary>
        /// 参照IDの情報を取得します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="referenceIDInfos">参照ID情報</param>
        /// <returns>常にTrue</returns>
        public bool GetReferenceID(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            // Delegates to the private overload, which gathers references from the job row first
            // and then from the job's notice rows fetched with code 0.
            referenceIDInfos = this.GetReferenceID(jobID);
            return true;
        }

        /// <summary>
        /// 作成時のデータ個数計算条件情報を取得します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dataCountCalcInfo">作成時のデータ個数計算条件情報</param>
        /// <returns>常にTrue</returns>
        public bool GetDataCountCalcInfo(ushort jobID, DataCountCalcInfo dataCountCalcInfo)
        {
            // Job rows and notice rows are merged into one list, so the base routine computes a
            // single result over both tables. The result is written into the caller's
            // dataCountCalcInfo object, not returned.
            List<ColumnsData> allColumnsData = new List<ColumnsData>();
            allColumnsData.AddRange(this.GetJobsValidData(jobID));
            allColumnsData.AddRange(this.GetJobsNoticeValidData(jobID, 0));
            this.GetDataCountCalcInfoOfColumnsData(allColumnsData, dataCountCalcInfo);
            return true;
        }

        /// <summary>
        /// 高速アクセスの選択参照IDの情報を取得します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="referenceIDInfos">参照ID情報</param>
        /// <returns>常にTrue</returns>
        public bool GetReferenceIDOfHighSpeedSelectData(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            // 取得した参照ID情報を格納するリスト
            referenceIDInfos = new List<ReferenceIDInfo>();

            // ジョブ情報で使用されているかもしれないIDを取得
            List<ColumnsData> jobDataList = this.GetJobsValidData(jobID).ToList<ColumnsData>();
            // Job-row IDs are added first.
            referenceIDInfos.AddRange(this.GetReferenceIDOfHighSpeedSelectDataOfColumnsData(jobDataList));

            // 処理条件(ジョブ)情報で使用されているかもしれないIDを取得
            List<ColumnsData> noticeDataList = this.GetJobsNoticeValidData(jobID, 0).ToList<ColumnsData>();
            // Notice-row IDs are appended after the job-row IDs, so the list keeps that order. It
            // is not de-duplicated, so an ID named in both tables can appear more than once.
            referenceIDInfos.AddRange(this.GetReferenceIDOfHighSpeedSelectDataOfColumnsData(noticeDataList));

            return true;
        }

        /// <summary>
        /// 定数バイナリ/ASCII文字列文字数を取得します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>定数バイナリ/ASCII文字列文字数</returns>
        public decimal GetConstStringNum(ushort jobID)
        {
            decimal result = 0;

            // ジョブ情報の文字数を取得
            List<ColumnsData> jobDataList = this.GetJobsValidData(jobID).ToList<ColumnsData>();
            // The total is the job row's count plus the notice rows' count. For example, 8 from
            // the job and 12 from its notices gives 20.
            result += this.GetConstStringNumOfColumnsData(jobDataList);

            // 処理条件(ジョブ)情報の文字数を取得
            List<ColumnsData> noticeDataList = this.GetJobsNoticeValidData(jobID, 0).ToList<ColumnsData>();
            result += this.GetConstStringNumOfColumnsData(noticeDataList);

            return result;
        }

        /// <summary>
        /// 指定した参照IDを使用しているジョブ名を取得する。
        /// </summary>
        /// <param name="referenceIDInfo">参照ID情報</param>
        /// <param name="jobNames">ジョブ名</param>
        /// <returns>常にTrue</returns>
        public bool GetJobNamesUsedReferenceIDInfo(ReferenceIDInfo referenceIDInfo, out List<string> jobNames)
        {
            jobNames = new List<string>();

            // Wrapped in a one-element list because GetExistDataOfColumnsData takes a list of
            // references to match against.
            List<ReferenceIDInfo> targetInfos = new List<ReferenceIDInfo>() { referenceIDInfo };

            // 有効なジョブ情報から参照情報を使用しているジョブ情報を取得
            List<ColumnsData> jobList = this.GetExistDataOfColumnsData(targetInfos, this.GetJobsValidData(ccJobTableDefine.cnArrayStart0).ToList<ColumnsData>());
            // Each valid job row that uses the reference adds its own name.
            foreach (JobsColumnsData jobData in jobList)
            {
                jobNames.Add(jobData.JobName);
            }

            // 有効な処理条件（ジョブ）情報から参照情報を使用している処理条件（ジョブ）情報を取得
            List<ColumnsData> jobNoticeList = this.GetExistDataOfColumnsData(targetInfos, this.GetJobsNoticeValidData(ccJobTableDefine.cnJob0ID, 0).ToList<ColumnsData>());
            // Each notice row that uses the reference adds the name of the job it belongs to. A
            // job can therefore appear several times: once for its job row and once for each
            // matching notice row.
            foreach (JobsNoticeDataColumnsData noticeData in jobNoticeList)
            {
                // Looks up the owning job by the notice's JobId. The indexing on the next line
                // throws if that job has no valid row.
                List<JobsColumnsData> jobsColumnsDataList = this.GetJobsValidData(noticeData.JobId);

                // ジョブ名を取得
                jobNames.Add(jobsColumnsDataList[ccJobTableDefine.cnArrayStart0].JobName);
            }

            return true;
        }

        /// <summary>
        /// IDの変更情報を取得します。
        /// </summary>
        /// <param name="changedIDInfos">IDの変更情報</param>
        /// <returns>常にTrue</returns>
        public override bool GetChangeIDInfoOrderToID(out List<ChangedIDInfo> changedIDInfos)
        {
            // ジョブIDの変更情報を登録
            changedIDInfos = new List<ChangedIDInfo>();
            // Only one entry is produced, and it covers job IDs. GetChangedIDInfoOrderToJobID
            // computes the renumbering from each job's Order.
            changedIDInfos.Add(this.GetChangedIDInfoOrderToJobID());

            return true;
        }

        /// <summary>
        /// 参照IDを初期化します。
        /// </summary>
        /// <param name="infos">初期化対象のIDが含まれる情報</param>
        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            // 初期化する対象が存在しない場合
            if (infos.Count == 0)
            {
                // With nothing to reset, neither table is read or written.
                return;
            }

            // ジョブ情報を取得
            DataTable jobDatable = this.m_jobsAccessor.GetDataByKey(ccJobTableDefine.cnJob0ID);

            // ジョブ情報を変更
            List<ColumnsData> jobLists = JobsColumnsData.GetLists(jobDatable, this.m_dataLinkHelper).ToList<ColumnsData>();
            // The job table is read directly by key, and the wrappers are built over jobDatable.
            // The same DataTable is then written back with SetData, so the reset references reach
            // the store through that write.
            this.InitializeReferenceData(jobLists, infos);

            // ジョブ情報を設定
            this.m_jobsAccessor.SetData(jobDatable);

            // 処理条件（ジョブ）情報を取得
            DataTable noticeJobDatable = this.m_jobsNoticeDataAccessor.GetDataByKey(ccJobTableDefine.cnJob0ID, 0, 0);

            // 処理条件（ジョブ）情報を変更
            List<ColumnsData> noticelLists = JobsNoticeDataColumnsData.GetLists(noticeJobDatable, this.m_dataLinkHelper).ToList<ColumnsData>();
            // Same steps for the notice table, which is written back only after the job table has
            // already been saved.
            this.InitializeReferenceData(noticelLists, infos);

            // 処理条件（ジョブ）情報を設定
            this.m_jobsNoticeDataAccessor.SetData(noticeJobDatable);
        }

        /// <summary>
        /// IDを変更します。
        /// </summary>
        /// <param name="changedIDInfos">変更情報</param>
        /// <returns>常にTrue</returns>
        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            // ジョブ情報を取得
            List<JobsColumnsData> jobLists = this.GetJobsValidData(ccJobTableDefine.cnJob0ID);

            // 処理条件（ジョブ）情報を取得
            List<JobsNoticeDataColumnsData> noticeJobLists = this.GetJobsNoticeValidData(ccJobTableDefine.cnJob0ID, 0);

            // ID情報を置き換える
            List<ColumnsData> columnsDataList = new List<ColumnsData>();
            columnsDataList.AddRange(jobLists);
            columnsDataList.AddRange(noticeJobLists);
            // Jobs and notices are renumbered in one pass, so a changed ID is applied to both
            // tables alike. Each table is then rebuilt from its own list with
            // ReplaceAllDataFromColumnsData.
            this.ChangeIDOfColumnsData(changedIDInfos, columnsDataList);

            // ジョブ情報を反映
            this.ReplaceAllDataFromColumnsData(this.m_jobsAccessor, jobLists.ToList<ColumnsData>());
            // 処理条件（ジョブ）情報を反映
            this.ReplaceAllDataFromColumnsData(this.m_jobsNoticeDataAccessor, noticeJobLists.ToList<ColumnsData>());

            return true;
        }

        /// <summary>
        /// 各データを最適化します。
        /// </summary>
        /// <returns>常にTrue</returns>
        public override bool OptimaizeData()
        {
            // ジョブ情報を取得
            List<JobsColumnsData> jobLists = this.GetJobsValidData(ccJobTableDefine.cnJob0ID);

            // 処理条件（ジョブ）情報を取得
            List<JobsNoticeDataColumnsData> noticeJobLists = this.GetJobsNoticeValidData(ccJobTableDefine.cnJob0ID, 0);

            // ジョブ情報, 処理条件（ジョブ）情報を最適化
            List<ColumnsData> columnsDataList = new List<ColumnsData>();
            columnsDataList.AddRange(jobLists);
            columnsDataList.AddRange(noticeJobLists);
            // Optimisation runs over the merged list in one pass. Each accessor is then replaced
            // only with its own rows, using the separate jobLists and noticeJobLists.
            this.OptimizeOfColumnsData(columnsDataList);

            // ジョブ情報を反映
            this.ReplaceAllDataFromColumnsData(this.m_jobsAccessor, jobLists.ToList<ColumnsData>());
            // 処理条件（ジョブ）情報を反映
            this.ReplaceAllDataFromColumnsData(this.m_jobsNoticeDataAccessor, noticeJobLists.ToList<ColumnsData>());

            return true;
        }

        /// <summary>
        /// データのバージョンを取得します。
        /// </summary>
        /// <returns>データのバージョン</returns>
        public override DataVersion GetDataVersion()
        {
            // 有効なジョブ情報のデータバージョンを取得
            List<DataVersion> jobsDataVersionList = new List<DataVersion>();
            // Versions are gathered from every valid job row first, then from every valid notice
            // row. DataVersion.Integrate folds the whole list into one result.
            IEnumerable<DataVersion> jobsDataVersion
                = this.GetJobsValidData(ccJobTableDefine.cnArrayStart0).Select(dev => dev.GetDataVersion());
            jobsDataVersionList.AddRange(jobsDataVersion);

            // 有効な処理条件(ジョブ)情報のデータバージョンを取得
            IEnumerable<DataVersion> jobsNoticeDataVersion
                = this.GetJobsNoticeValidData(ccJobTableDefine.cnArrayStart0, 0).Select(notice => notice.GetDataVersion());
            jobsDataVersionList.AddRange(jobsNoticeDataVersion);

            // データバージョンを統合する
            return DataVersion.Integrate(jobsDataVersionList);
        }

        /// <summary>
        /// 参照先が存在しないデータがないかを、参照情報一式を使用してチェックします。
        /// </summary>
        /// <param name="referenceIDInfos">参照情報一式</param>
        /// <returns>チェックエラーが存在しない場合は、true, それ以外はfalse</returns>
        public override bool CheckNotExistData(List<ReferenceIDInfo> referenceIDInfos)
        {
            // 戻り値の初期化
            bool result = true;

            // エラー情報の初期化
            this.m_errorInfo.Initialize();

            // ジョブ情報に設定されている外部参照を確認
            result &= this.CheckNotExistDataOfColumnsData(referenceIDInfos, this.GetJobsValidData(ccJobTableDefine.cnArrayStart0).ToList<ColumnsData>());

            // 処理条件（ジョブ）情報に設定されている外部参照を確認
            result &= this.CheckNotExistDataOfColumnsData(referenceIDInfos, this.GetJobsNoticeValidData(ccJobTableDefine.cnArrayStart0, 0).ToList<ColumnsData>());

            // The checks are combined with &=, which evaluates both operands. The notice rows are
            // therefore checked, and their errors recorded, even when the job rows already failed.
            return result;
        }

        /// <summary>
        /// デバイスタグIDを参照している書き込みコンポーネントが存在しないかをチェックします。
        /// </summary>
        /// <param name="deviceTagID">デバイスタグID</param>
        /// <returns>全ての情報がデバイスタグIDを参照していない場合はTrue, それ以外はFalse</returns>
        public override bool CheckNotExistUseWriteComponent(ushort deviceTagID)
        {
            // 戻り値の初期化
            bool result = true;

            // エラー情報の初期化
            this.m_errorInfo.Initialize();

            // ジョブ情報に設定されている外部参照を確認
            result &= this.CheckNotExistUseWriteComponent(deviceTagID, this.GetJobsValidData(ccJobTableDefine.cnArrayStart0).ToList<ColumnsData>());

            // 処理条件（ジョブ）情報に設定されている外部参照を確認
            result &= this.CheckNotExistUseWriteComponent(deviceTagID, this.GetJobsNoticeValidData(ccJobTableDefine.cnArrayStart0, 0).ToList<ColumnsData>());

            // Same pattern as CheckNotExistData. Both tables are always checked, and the result is
            // false if either finds a job or notice that references deviceTagID.
            return result;
        }

        /// <summary>
        /// 一意キー対応項目に重複した書き込みコンポーネントが存在しないかをチェックします。
        /// </summary>
        /// <param name="targetDatas">編集した一意キーを所持するデータ</param>
        /// <returns>一意キーが重複したデータが存在しない場合はTrue, それ以外はFalse</returns>
        public override bool CheckDuplicateWriteComponent(List<ColumnsData> targetDatas)
        {
            // 戻り値の初期化
            bool result = true;

            // エラー情報の初期化
            this.m_errorInfo.Initialize();

            // ジョブ情報の書き込みコンポーネントを確認
            result &= CheckDuplicateWriteComponent(targetDatas, this.GetJobsValidData(ccJobTableDefine.cnArrayStart0).ToList<ColumnsData>());

            // 処理条件（ジョブ）情報の書き込みコンポーネントを確認
            result &= CheckDuplicateWriteComponent(targetDatas, this.GetJobsNoticeValidData(ccJobTableDefine.cnArrayStart0, 0).ToList<ColumnsData>());

            // Both tables are compared against targetDatas, and errors from both remain in
            // m_errorInfo after the call.
            return result;
        }

        /// <summary>
        /// 各データの参照情報が有効かチェックします。
        /// </summary>
        /// <param name="targetInfos">対象情報</param>
        /// <returns>全てのチェックが正常の場合はTrue, それ以外はFalse</returns>
        public override bool CheckValidity(List<ReferenceIDInfo> targetInfos)
        {
            // エラー情報の初期化
            this.m_errorInfo.Initialize();

            // ジョブ情報のリストを作成
            List<ColumnsData> lists = new List<ColumnsData>();
            // ジョブ情報を追加
            lists.AddRange(this.GetJobsValidData(ccJobTableDefine.cnArrayStart0).ToList<ColumnsData>());
            // 処理条件（ジョブ）情報を追加
            lists.AddRange(this.GetJobsNoticeValidData(ccJobTableDefine.cnArrayStart0, 0).ToList<ColumnsData>());

            // Jobs and notices go through a single CheckValidity call, so the result and
            // m_errorInfo cover both tables.
            return this.CheckValidity(targetInfos, lists);
        }

        /// <summary>
        /// データの追加予定状態をチェックします。
        /// </summary>
        /// <returns>追加してもよい場合はTrue, それ以外はFalse</returns>
        public bool CheckAddingData()
        {
            // エラー情報初期化
            this.m_errorInfo.Initialize();

            // データ数を取得
            int num = 0;
            // num is initialised first because C# requires a definitely assigned variable to pass
            // by ref. GetDataNum then fills it.
            this.m_jobsAccessor.GetDataNum(ref num);

            // 戻り値の初期化
            bool result = true;

            // 64件以上の場合
            if (64 <= num)
            {
                // The limit is inclusive at 64. With 63 jobs a new one may be added; with 64 or
                // more it may not, and error 9057 is recorded with no row attached.
                result = false;
                this.m_errorInfo.Add(9057, null, String.Empty);
            }

            return result;
        }

        /// <summary>
        /// 動作情報データベースバッファリングRSのデータベースバッファリングの設定をチェックします。
        /// </summary>
        /// <param name="dbBufferID">データベースバッファリングID</param>
        /// <returns>全てのチェックが正常の場合はTrue, それ以外はFalse</returns>
        public bool CheckDbBufferring(ushort dbBufferID)
        {
            // エラー情報の初期化
            this.m_errorInfo.Initialize();

            // Applies each job row's CheckDbBuffering to dbBufferID for every valid job. Each
            // failing row adds its own error.
            return this.CheckJob(jobData => { return jobData.CheckDbBuffering(dbBufferID); }, ccJobTableDefine.cnArrayStart0);
        }

        /// <summary>
        /// ジョブのトリガをバッファリングする場合のデータバッファリングIDが正しく設定されているかをチェックします。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>
        /// 常にTrue
        /// ※トリガ情報にポインタ番地バッファリング設定は存在しないため、データバッファリングID（ポインタ番地設定）のチェックは行わない
        /// </returns>
        public bool CheckTriggerBuffering(ushort jobID)
        {
            return true;
        }

        /// <summary>
        /// 高速アクセス情報の各項目の値の組み合わせが正しく設定されているかをチェックします。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>正しく設定されている場合はTrue, それ以外はFalse</returns>
        public bool CheckHighSpeedAccess(ushort jobID)
        {
            // 戻り値の初期化
            bool result = true;

            // エラー情報初期化
            this.m_errorInfo.Initialize();

            // ジョブに対する処理条件の高速アクセス条件を確認
            result &= this.CheckJob(jobData => { return jobData.CheckHighSpeedAccess(); }, jobID);

            // 処理条件(ジョブ)情報ごとの高速アクセス条件を確認
            result &= this.CheckJobsNotice(noticeData => { return noticeData.CheckHighSpeedAccess(); }, jobID, 0);

            // Both checks run even if the first fails. The notice check passes code 0 and skips
            // rows that are not marked valid.
            return result;
        }

        /// <summary>
        /// データのチェックを行います。
        /// </summary>
        /// <returns>チェックエラーが存在しない場合は、True, それ以外はFalse</returns>
        public override bool CheckData()
        {
            // Shares CheckDataError with the per-job overload, using its default all-jobs key.
            return this.CheckDataError();
        }

        /// <summary>
        /// 指定したジョブ(jobID)個別にデータのチェックを行います。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>チェックエラーが存在しない場合は、True, それ以外はFalse</returns>
        public bool CheckData(ushort jobID)
        {
            // Limits every step of CheckDataError to the one job, including the duplicate-name
            // check. Names are therefore compared only within that job's rows.
            return this.CheckDataError(jobID);
        }

        /// <summary>
        /// ジョブ名の重複チェックを行います。
        /// </summary>
        /// <returns>チェックエラーが存在しない場合は、True, それ以外はFalse</returns>
        public bool CheckDuplicateName()
        {
            // エラー情報初期化
            this.m_errorInfo.Initialize();

            // ジョブ情報を取得
            List<ColumnsData> lists = this.GetJobsValidData(ccJobTableDefine.cnArrayStart0).ToList<ColumnsData>();

            // Only valid job rows are passed, so an invalid row is never compared by name with a
            // valid one.
            return this.CheckDuplicateNameData(lists);
        }

        /// <summary>
        /// データベースバッファリングコードが正常かチェックします。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>正しく設定されている場合はTrue, それ以外はFalse</returns>
        public bool CheckDbBufferingCode(ushort jobID)
        {
            // エラー情報初期化
            this.m_errorInfo.Initialize();

            // Runs the job row's CheckDbBufferingCode for jobID. A job with no valid row passes,
            // because CheckJob returns true on an empty list.
            return this.CheckJob(jobData => { return jobData.CheckDbBufferingCode(); }, jobID);
        }

        /// <summary>
        /// 処理条件のデータが正常かチェックします。
        /// また、現在表示中の処理条件のコード数が正しく設定されているかをチェックします。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="noticeCode">処理条件コード</param>
        /// <returns>
        /// 全てのチェックが正常の場合はTrue, それ以外はFalse
        /// </returns>
        public bool CheckNotice(ushort jobID, ushort noticeCode)
        {
            // 戻り値の初期化
            bool result = true;

            // エラー情報初期化
            this.m_errorInfo.Initialize();

            // 処理条件の個別のチェックを確認
            result &= this.CheckJobsNotice(noticeData => { return noticeData.CheckValidity(); }, jobID, noticeCode);

            // Runs even if the row checks above failed, so m_errorInfo ends up holding both kinds
            // of error for that notice code.
            result &= this.CheckValidJobNotices(jobID, noticeCode);

            return result;
        }

        /// <summary>
        /// ジョブが処理条件情報を持っているかどうかを取得する。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="noticeCode">処理条件コード</param>
        /// <returns>持っている場合はTrue</returns>
        public bool IsJobNotice(ushort jobID, ushort noticeCode)
        {
            // Uses the same single-row rule as the other job-flag queries, and throws when jobID
            // does not match exactly one valid row.
            List<JobsColumnsData> lists = this.GetJobsValidData(jobID);

            bool result = false;

            if (lists.Count == 1)
            {
                // Only notice code 4 is tied to a job flag here. Any other code returns false once
                // the job's single row has been confirmed.
                switch (noticeCode)
                {
                    case 4:
                        result = lists[0].IsDbBuffering();
                        break;
                    default:
                        break;
                }
            }
            else
            {
                throw new InvalidOperationException();
            }

            return result;
        }

        /// <summary>
        /// 動作情報,トリガ条件情報の転送元,転送先,比較元,比較先アクセスタイプを初期化します
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        public void InitializeAccessTypeData(ushort jobID)
        {
            // ジョブ情報を取得
            DataTable jobDatable = this.m_jobsAccessor.GetDataByKey(jobID);
            // Read from the raw table by key rather than through GetJobsValidData. The wrappers
            // are built over jobDatable and noticeJobDatable, which are the tables written back at
            // the end.
            List<JobsColumnsData> jobLists = JobsColumnsData.GetLists(jobDatable, this.m_dataLinkHelper);
            // 処理条件（ジョブ）情報を取得
            DataTable noticeJobDatable = this.m_jobsNoticeDataAccessor.GetDataByKey(jobID, 0, 0);
            List<JobsNoticeDataColumnsData> noticeJobLists = JobsNoticeDataColumnsData.GetLists(noticeJobDatable, this.m_dataLinkHelper);

            // Exactly one job row must exist for jobID. Otherwise InvalidOperationException is
            // thrown before any notice row is touched, and neither table is written.
            if (jobLists.Count == 1)
            {
                //ジョブ情報のトリガ条件のアクセスタイプのデータを初期化
                jobLists[0].InitializeAccessTypeData();
            }
            else
            {
                throw new InvalidOperationException();
            }

            // すべての処理条件（ジョブ）を初期化
            foreach (JobsNoticeDataColumnsData noticeJobData in noticeJobLists)
            {
                // Each notice row is passed back its own JobId, code and NoticeId. InitializeData
                // therefore rebuilds the row under the same keys.
                noticeJobData.InitializeData(noticeJobData.JobId, noticeJobData.JobNoticeCode, noticeJobData.NoticeId);
            }

            // ジョブ情報を設定
            this.m_jobsAccessor.SetData(jobDatable);
            // 処理条件（ジョブ）情報を設定
            this.m_jobsNoticeDataAccessor.SetData(noticeJobDatable);
        }

        /// <summary>
        /// 動作情報,トリガ条件情報の実行前トリガ有無,実行前,変数一括転送指定を初期化します
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        public void InitializePreProccess(ushort jobID)
        {
            // ジョブ情報を取得
            List<JobsColumnsData> jobLists = this.GetJobsValidData(jobID);


            // データを初期化
            foreach (JobsColumnsData jobData in jobLists)
            {
                // Every valid row for jobID is reset. Unlike InitializeAccessTypeData there is no
                // single-row check, so an unknown ID simply changes nothing.
                jobData.InitializePreProccess();
            }

            // ジョブ情報を反映
            this.SetDataFromColumnsData(this.m_jobsAccessor, jobLists.ToList<ColumnsData>());

            // 処理条件（ジョブ）情報を取得
            List<JobsNoticeDataColumnsData> noticeJobLists = this.GetJobsNoticeValidData(jobID, 1);

            // すべての処理条件（ジョブ）を初期化
            foreach (JobsNoticeDataColumnsData noticeJobData in noticeJobLists)
            {
                // Only notices fetched with code 1 are reset here; InitializePostProccess uses
                // code 3. Notices of other codes keep their data.
                noticeJobData.InitializeData(noticeJobData.JobId, noticeJobData.JobNoticeCode, noticeJobData.NoticeId);
            }

            // Written back with SetDataFromColumnsData, as the job rows were, because these
            // wrappers come from GetJobsNoticeValidData rather than a table held here.
            this.SetDataFromColumnsData(this.m_jobsNoticeDataAccessor, noticeJobLists.ToList<ColumnsData>());
        }

        /// <summary>
        /// 動作情報,トリガ条件情報の実行後トリガ有無,実行後,変数一括転送指定を初期化します
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        public void InitializePostProccess(ushort jobID)
        {
            // ジョブ情報を取得
            List<JobsColumnsData> jobLists = this.GetJobsValidData(jobID);

            // データを初期化
            foreach (JobsColumnsData jobData in jobLists)
            {
                // Mirrors InitializePreProccess step for step. An unknown jobID again gives an
                // empty list and no change.
                jobData.InitializePostProccess();
            }

            // ジョブ情報を反映
            this.SetDataFromColumnsData(this.m_jobsAccessor, jobLists.ToList<ColumnsData>());

            // 処理条件（ジョブ）情報を取得
            List<JobsNoticeDataColumnsData> noticeJobLists = this.GetJobsNoticeValidData(jobID, 3);

            // すべての処理条件（ジョブ）を初期化
            foreach (JobsNoticeDataColumnsData noticeJobData in noticeJobLists)
            {
                // Resets only the notices fetched with code 3, each under its own keys.
                noticeJobData.InitializeData(noticeJobData.JobId, noticeJobData.JobNoticeCode, noticeJobData.NoticeId);
            }

            this.SetDataFromColumnsData(this.m_jobsNoticeDataAccessor, noticeJobLists.ToList<ColumnsData>());
        }

        /// <summary>
        /// 動作情報のアクセスタイプコード,トリガ条件のアクセスタイプコードを初期化します
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        public void InitializeAccessTypeCode(ushort jobID)
        {
            // ジョブ情報を取得
            DataTable jobDatable = this.m_jobsAccessor.GetDataByKey(jobID);
            List<JobsColumnsData> jobLists = JobsColumnsData.GetLists(jobDatable, this.m_dataLinkHelper);

            // Unlike InitializeAccessTypeData, only the job table is changed here, so notice rows
            // keep their access types. Zero or several rows throw before anything is written.
            if (jobLists.Count == 1)
            {
                //ジョブ情報のアクセスタイプのデータを初期化
                jobLists[0].InitializeAccessTypeCode();
            }
            else
            {
                throw new InvalidOperationException();
            }

            // ジョブ情報を設定
            this.m_jobsAccessor.SetData(jobDatable);
        }

        /// <summary>
        /// トリガ判定情報が初期状態(実行前=なし,実行後一括書出し=しない)かを取得する。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>トリガ判定情報が初期状態の場合はTrue</returns>
        public bool IsTriggerJudgementDefault(ushort jobID)
        {
            // ジョブ一覧を取得
            List<JobsColumnsData> lists = this.GetJobsValidData(jobID);

            bool result = false;

            // Same single-row rule as the other job-flag queries; the default test is made by the
            // job row.
            if (lists.Count == 1)
            {
                result = lists[0].IsTriggerJudgementDefault();
            }
            else
            {
                throw new InvalidOperationException();
            }

            return result;
        }

        /// <summary>
        /// 前処理完了まで待機情報が無効かを判断する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>無効の場合はTrue</returns>
        public bool IsPreProcessDefault(ushort jobID)
        {
            // ジョブ一覧を取得
            List<JobsColumnsData> lists = this.GetJobsValidData(jobID);

            bool result = false;

            // Same single-row rule. A missing job throws rather than being treated as having
            // default pre-processing.
            if (lists.Count == 1)
            {
                result = lists[0].IsPreProcessDefault();
            }
            else
            {
                throw new InvalidOperationException();
            }

            return result;
        }

        /// <summary>
        /// 後処理完了まで待機情報が無効かを判断する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>無効の場合はTrue</returns>
        public bool IsPostProcessDefault(ushort jobID)
        {
            // ジョブ一覧を取得
            List<JobsColumnsData> lists = this.GetJobsValidData(jobID);

            bool result = false;

            // Same single-row rule, applied to the job row's post-processing setting.
            if (lists.Count == 1)
            {
                result = lists[0].IsPostProcessDefault();
            }
            else
            {
                throw new InvalidOperationException();
            }

            return result;
        }

        /// <summary>
        /// 合成処理情報が標準処理かを判断する。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>標準処理の場合はTrue</returns>
        public bool IsCompositionStandard(ushort jobID)
        {
            List<JobsColumnsData> lists = this.GetJobsValidData(jobID);

            bool result = false;

            // Same single-row rule. The answer comes from the job row's IsCompositionStandard.
            if (lists.Count == 1)
            {
                result = lists[0].IsCompositionStandard();
            }
            else
            {
                throw new InvalidOperationException();
            }

            return result;
        }

        /// <summary>
        /// ジョブ情報を作成します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        private void AddNewJobData(ushort jobID)
        {
            // ジョブ情報を取得
            DataTable datable;
            // GetTableStructure provides the table whose NewRow yields a row with the job table's
            // columns.
            m_jobsAccessor.GetTableStructure(out datable);

            DataRow dataRow = datable.NewRow();
            // columnsDataのDataTableを取得するためにColumnsDataを作り、databaleに追加
            JobsColumnsData columnsData = new JobsColumnsData(dataRow, null);
            // The wrapper is created with a null link helper and fills the new row for jobID. It
            // does this before Rows.Add, so the row enters the table already initialised.
            columnsData.InitializeData(jobID);
            datable.Rows.Add(dataRow);

            // ジョブ情報を設定
            this.m_jobsAccessor.SetData(datable);
        }

        /// <summary>
        /// 処理条件(ジョブ)情報を作成します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        private void AddNewJobNoticeData(ushort jobID)
        {
            // 処理条件(ジョブ)情報を取得
            DataTable datable;
            m_jobsNoticeDataAccessor.GetTableStructure(out datable);

            // 追加を行う処理条件(ジョブ)一覧（処理条件コード, 個数）
            List<ushort[]> noticeJobLists = new List<ushort[]>() 
            {
                new ushort[] { 1, 2 },
                new ushort[] { 2, 2 },
                new ushort[] { 3, 2 },
                new ushort[] { 4, 1 }
            };

            // Each pair holds a notice code and a row count, as the list comment says.
            foreach (ushort[] noticeJobList in noticeJobLists)
            {
                // i runs from 1 up to and including the count element, giving NoticeId values 1
                // through count. With counts 2, 2, 2 and 1, a new job gets seven notice rows in
                // all.
                for (ushort i = 1; i <= noticeJobList[ccJobTableDefine.cnArrayStart1]; i++)
                {
                    // 処理条件(ジョブ)を追加
                    DataRow dataRow = datable.NewRow();
                    // columnsDataのDataTableを取得するためにColumnsDataを作り、databaleに追加
                    JobsNoticeDataColumnsData columnsData = new JobsNoticeDataColumnsData(dataRow, this.m_dataLinkHelper);
                    // Each row gets the new job ID, the pair's code element and the running number
                    // i.
                    columnsData.InitializeData(jobID, noticeJobList[ccJobTableDefine.cnArrayStart0], i);
                    datable.Rows.Add(dataRow);
                }
            }

            // All new notice rows are written in one SetData call after the loop.
            this.m_jobsNoticeDataAccessor.SetData(datable);
        }

        /// <summary>
        /// 参照IDの情報を取得します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>参照ID情報</returns>
        private List<ReferenceIDInfo> GetReferenceID(ushort jobID = ccJobTableDefine.cnJob0ID)
        {
            List<ReferenceIDInfo> currentInfos = new List<ReferenceIDInfo>();

            // ジョブ情報に設定されている外部参照のリストを取得
            List<ColumnsData> jobDataList = this.GetJobsValidData(jobID).ToList<ColumnsData>();
            // Job references are collected first, and no de-duplication is done.
            currentInfos.AddRange(this.GetReferenceIDOfColumnsData(jobDataList));

            // 処理条件（ジョブ）情報に設定されている外部参照のリストを取得
            List<ColumnsData> normalNoticeDataList = this.GetJobsNoticeValidData(jobID, 0).ToList<ColumnsData>();
            // Notice references, fetched with code 0, are appended after the job references.
            currentInfos.AddRange(this.GetReferenceIDOfColumnsData(normalNoticeDataList));

            return currentInfos;
        }

        /// <summary>
        /// ジョブ情報のIDの変更情報を取得します。
        /// </summary>
        /// <returns>ジョブ情報のIDの変更情報</returns>
        private JobsChangedIDInfo GetChangedIDInfoOrderToJobID()
        {
            // データが保持している順番通りに並べる
            IOrderedEnumerable<JobsColumnsData> orderedList = this.GetJobsValidData(ccJobTableDefine.cnJob0ID).OrderBy(job => job.Order);

            // 採番するジョブID
            ushort newID = 1;

            // ID変更情報
            JobsChangedIDInfo changedIDInfo = new JobsChangedIDInfo();

            // ジョブ情報でIDが一致しない情報に新規IDを登録していく
            foreach (JobsColumnsData job in orderedList)
            {
                // Jobs are walked in Order and assigned 1, 2, 3 and so on in turn; only jobs whose
                // ID differs get an entry. For example, Orders 1, 2, 3 with IDs 1, 4, 2 yield 4→2
                // and 2→3, while job 1 keeps its ID.
                if (job.JobId != newID)
                {
                    // 新規IDを登録
                    changedIDInfo.Add(job.JobId, newID);
                }

                // newID advances for every job, whether or not it matched, so the new IDs run
                // contiguously from 1 in Order.
                newID++;
            }

            return changedIDInfo;
        }

        /// <summary>
        /// データのチェックを行います。
        /// </summary>
        /// <returns>チェックエラーが存在しない場合は、True, それ以外はFalse</returns>
        private bool CheckDataError(ushort jobID = ccJobTableDefine.cnJob0ID)
        {
            // 戻り値の初期化
            bool result = true;

            // エラー情報初期化
            this.m_errorInfo.Initialize();

            // ジョブ個別のチェック
            result &= CheckJob(jobData => { return jobData.CheckValidity(); }, jobID);

            // 処理条件(ジョブ)情報ごとのチェック
            result &= CheckJobsNotice(noticeData => { return noticeData.CheckValidity(); }, jobID);

            // 有効な処理条件(ジョブ)情報のチェック
            result &= this.CheckValidJobNotices(jobID);

            // ジョブ情報を取得
            List<JobsColumnsData> lists = this.GetJobsValidData(jobID);

            // ジョブ名の重複チェック
            result &= this.CheckDuplicateNameData(lists.ToList<ColumnsData>());

            // Every step runs regardless of earlier failures. CheckValidJobNotices measures only
            // the errors it adds itself, so failures from the earlier row checks do not change its
            // own result.
            return result;
        }

        /// <summary>
        /// 指定したジョブ個別に指定したメソッドでチェックを行います。
        /// </summary>
        /// <param name="method">ジョブ情報を引数に取るメソッド</param>
        /// <param name="jobID">ジョブID</param>
        /// <returns>有効なジョブが存在しない場合またはメソッドが戻す結果がTrueの場合はTrue, それ以外はFalse</returns>
        protected bool CheckJob(CheckJobMethod method, ushort jobID = ccJobTableDefine.cnJob0ID)
        {
            // 指定したジョブが存在するか
            List<JobsColumnsData> lists = this.GetJobsValidData(jobID);

            // 戻り値の初期化
            bool result = true;

            // ジョブ情報に指定したメソッドの引数が妥当なのかを確認
            foreach (JobsColumnsData list in lists)
            {
                // method is applied to every valid job row. Each failure records that row's error
                // and the loop continues, so all failing jobs are reported rather than only the
                // first.
                if (!method(list))
                {
                    result = false;
                    m_errorInfo.Add(list.GetErrorInfo());
                }
            }

            // An empty list, such as one from an unknown jobID, leaves result true.
            return result;
        }

        /// <summary>
        /// 指定したジョブの処理条件(ジョブ)情報に指定したメソッドでチェックを行います。
        /// </summary>
        /// <param name="method">処理条件(ジョブ)情報を引数に取るメソッド</param>
        /// <param name="jobID">ジョブID</param>
        /// <param name="noticeCode">処理条件コード</param>
        /// <returns>該当の処理条件(ジョブ)が存在しない場合またはメソッドが戻す結果がTrueの場合はTrue, それ以外はFalse</returns>
        private bool CheckJobsNotice(CheckJobsNoticeMethod method, ushort jobID = ccJobTableDefine.cnJob0ID, ushort noticeCode = 0)
        {
            // 指定したジョブの処理条件(ジョブ)情報を取得
            List<JobsNoticeDataColumnsData> lists = this.GetJobsNoticeValidData(jobID, noticeCode);

            // Having no matching notices counts as success.
            if (lists.Count == 0)
            {
                return true;
            }

            // 戻り値の初期化
            bool result = true;

            // 処理条件情報に指定したメソッドの引数が妥当なのかを確認
            foreach (JobsNoticeDataColumnsData list in lists)
            {
                // 処理条件情報が有効であるなら
                if (list.IsValidData())
                {
                    // Rows that fail IsValidData are skipped entirely, so they can neither fail
                    // the check nor add errors.
                    if (!method(list))
                    {
                        result = false;
                        m_errorInfo.Add(list.GetErrorInfo());
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 処理条件情報が所持する処理条件が有効かをチェックする。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="noticeCode">処理条件コード</param>
        /// <returns>チェック成功ならTrue</returns>
        private bool CheckValidJobNotices(ushort jobID = ccJobTableDefine.cnJob0ID, ushort noticeCode = 0)
        {
            // 戻り値の初期化
            bool result = true;

            // 開始時のエラー数を取得
            int beginCount = m_errorInfo.Count();

            // ジョブIDで検索（0の場合は全データ対象）
            List<JobsColumnsData> jobList = this.GetJobsValidData(jobID);

            // beginCount was taken before this loop, so the result below reflects only errors
            // added here, not any already in m_errorInfo.
            foreach (JobsColumnsData jobData in jobList)
            {
                // ジョブに紐づいている処理条件のリストを取得
                List<JobsNoticeDataColumnsData> noticeJobList = this.GetJobsNoticeValidData(jobData.JobId, noticeCode);

                // 未定義の処理条件(ジョブ)情報を処理条件コードごとにまとめる
                IEnumerable<IGrouping<ushort, JobsNoticeDataColumnsData>> validNotices = noticeJobList.Where(ntc => ntc.IsUndefinedData()).GroupBy(ntc => ntc.JobNoticeCode);
                // Only notices flagged by IsUndefinedData are grouped, keyed by notice code and
                // within one job at a time.
                foreach (IGrouping<ushort, JobsNoticeDataColumnsData> validNotice in validNotices)
                {
                    // Two or more such rows with the same code add error 9058 once for each row in
                    // the group.
                    if (validNotice.Count() > 1)
                    {
                        // 同じ処理条件コードの情報が複数存在する場合処理条件重複エラー
                        foreach (JobsNoticeDataColumnsData duplicateData in validNotice)
                        {
                            this.m_errorInfo.Add(9058, duplicateData, String.Empty);
                        }
                    }
                    else
                    {
                        foreach (JobsNoticeDataColumnsData undefData in validNotice)
                        {
                            // A lone such row adds error 9058 only when its code is 4; lone rows
                            // of other codes pass. For example, two undefined code-1 rows plus one
                            // undefined code-4 row add three errors.
                            if (undefData.JobNoticeCode == 4)
                            {
                                this.m_errorInfo.Add(9058, undefData, String.Empty);
                            }
                        }
                    }
                }
            }

            // このメソッド内でエラーが増えた場合
            if (this.m_errorInfo.Count() != beginCount)
            {
                // Falseを代入
                result = false;
            }

            // False whenever the error count grew during the loop, even by a single entry.
            return result;
        }

        /// <summary>
        /// 指定したジョブに設定されたDB通信実行の連続実行個数をチェックします。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>5件未満の場合はTrue, それ以外はFalse</returns>
        public bool CheckDbCommunicationMultiInsertCount(ushort jobID)
        {
            // データ通信情報から、指定したジョブに設定されたデータ通信情報のリストを取得
            List<DbCommunicationsColumnsData> dbCommunicationList = this.GetDbCommunicationsValidData(jobID, 0, 0);

            // DB通信実行の連続実行個数の上限数
            decimal actionMax = 5;

            // m_errorInfo is not reset here, so error 9240 is appended to any entries already
            // held.
            foreach (DbCommunicationsColumnsData dbCommunicationData in dbCommunicationList)
            {
                // DB通信実行の場合
                if (dbCommunicationData.CommunicationTypeCode == 7)
                {
                    // 同一ジョブの書き込み段の動作情報の数を算出
                    List<ActionsColumnsData> actionList = this.GetActionsValidData(dbCommunicationData.JobId, 2, 0);

                    // Counts the actions fetched for this row's job with arguments 2 and 0. The
                    // cast to decimal matches actionMax.
                    decimal actionCount = (decimal)actionList.Count();

                    // DB通信実行の連続実行個数の上限数にカウント数が達していた場合
                    if (actionMax <= actionCount)
                    {
                        // DB通信実行の連続実行個数エラー
                        this.m_errorInfo.Add(9240, null, String.Empty);
                        // Returns at the first type-7 row whose job has reached the limit, with
                        // one error recorded. For example, 4 actions pass and 5 fail.
                        return false;
                    }
                }
            }

            // Reached when no type-7 row hit the limit, including when the job has no
            // communication rows at all.
            return true;
        }
        #endregion
    }
}
