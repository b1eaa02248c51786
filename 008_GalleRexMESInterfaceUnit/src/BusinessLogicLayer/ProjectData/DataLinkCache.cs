/*
 * Caches the trigger monitor, job and trigger condition tables joined into one dictionary keyed by
 * job and condition ID, so repeated lookups don't re-read the tables. The base class owns the
 * dictionary, and a null dictionary means the cache is stale. Refresh(true) always rebuilds it.
 * Every read calls Refresh(false), which rebuilds only after construction or InvalidateCache. The
 * subclass fills the dictionary through CreateCache and answers, by filtering cached rows, whether
 * a job has a usable trigger access type code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 結合キャッシュ
    /// </summary>
    abstract class DataLinkCache
    {
        #region メンバー
        /// <summary>
        /// キャッシュ
        /// </summary>
        private Dictionary<ReferenceIDInfo, ColumnsData> m_cache = null;

        /// <summary>
        /// プロジェクトデータ管理
        /// </summary>
        protected ProjectDataManager m_projectDatamanager;
        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataLinkCache(ProjectDataManager projectDataManager)
        {
            this.m_projectDatamanager = projectDataManager;
            // Starting with a null cache defers loading the tables until the first read or
            // Refresh.
            this.InvalidateCache();
        }

        /// <summary>
        /// キャッシュの無効化
        /// </summary>
        public void InvalidateCache()
        {
            // Setting the dictionary to null rather than clearing it marks the cache stale, so the
            // next read rebuilds it from the current tables.
            this.m_cache = null;
        }

        /// <summary>
        /// リフレッシュ
        /// </summary>
        /// <param name="isForced"></param>
        public void Refresh(bool isForced = true)
        {
            if (isForced || !this.IsValidCache())
            {
                // The new dictionary is stored before it is filled, so CreateCache fills the same
                // instance that later reads use.
                this.m_cache = new Dictionary<ReferenceIDInfo, ColumnsData>();
                this.CreateCache(this.m_cache);
            }
        }

        /// <summary>
        /// キャッシュデータの作成
        /// </summary>
        /// <param name="cache">キャッシュ</param>
        protected abstract void CreateCache(Dictionary<ReferenceIDInfo, ColumnsData> cache);

        /// <summary>
        /// 指定された参照情報のキャッシュデータ取得
        /// </summary>
        /// <param name="info">参照情報</param>
        /// <returns>キャッシュデータ</returns>
        protected ColumnsData GetCacheData(ReferenceIDInfo info)
        {
            this.Refresh(false);
            // The indexer throws KeyNotFoundException when no entry matches info, and whether an
            // entry matches depends on how ReferenceIDInfo compares as a key.
            return this.m_cache[info];
        }

        /// <summary>
        /// フィルターメソッドがTrueを返すキャッシュデータリストを取得
        /// </summary>
        /// <param name="filterMethod">フィルターメソッド</param>
        /// <returns>キャッシュデータリスト</returns>
        protected List<ColumnsData> GetCacheData(Func<ColumnsData, bool> filterMethod)
        {
            this.Refresh(false);

            // The query is deferred and runs once in ToList, giving a snapshot list in dictionary
            // order, or an empty list when nothing matches.
            IEnumerable<ColumnsData> filterRet =
                from dat in this.m_cache
                where filterMethod(dat.Value) == true
                select dat.Value;

            return filterRet.ToList();
        }

        /// <summary>
        /// 有効なキャッシュか判定
        /// </summary>
        /// <returns></returns>
        private bool IsValidCache()
        {
            return (null != this.m_cache);
        }
        #endregion
    }

    /// <summary>
    /// テスタデータベースの計測トリガ設定テーブル、ジョブテーブル、計測トリガ条件設定テーブルの結合キャッシュ
    /// </summary>
    class TriggerMonitorDataLinkCache : DataLinkCache
    {
        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TriggerMonitorDataLinkCache(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
        }

        /// <summary>
        /// 指定された計測トリガ設定テーブルのトリガ方式コードが存在したか判定
        /// </summary>
        /// <param name="jobID">計測トリガ設定テーブルのジョブID</param>
        /// <returns>判定結果</returns>
        public bool IsValidTriggerAccessTypeCode(ushort jobID)
        {
            Func<ColumnsData, bool> filter = delegate(ColumnsData columnsData)
            {
                // The cast relies on CreateCache below adding only TriggerMonitorColumnsData
                // values.
                TriggerMonitorColumnsData triggerMonitorData = (TriggerMonitorColumnsData)columnsData;
                // && short-circuits, so rows for other jobs fail on the first test and skip the
                // other checks.
                return
                    (jobID == triggerMonitorData.JobId) &&
                    (false == triggerMonitorData.IsDeletedData()) &&
                    (triggerMonitorData.IsValidData()) &&
                    (triggerMonitorData.IsValidTriggerAccessTypeCode());
            };

            List<ColumnsData> filterRet = this.GetCacheData(filter);

            // The result is true when at least one cached row for the job passes every check.
            return ((0 < filterRet.Count()));
        }
        /// <summary>
        /// テスタデータベースの計測トリガ設定テーブル、ジョブテーブル、計測トリガ条件設定テーブルの結合キャッシュ作成
        /// </summary>
        /// <param name="cache">キャッシュ</param>
        protected override void CreateCache(Dictionary<ReferenceIDInfo, ColumnsData> cache)
        {
            DataTable dtTriggerMonitor = this.m_projectDatamanager.TriggerMonitorAccessor.GetTable();
            List<TriggerMonitorColumnsData> triggerMonitorLists = TriggerMonitorColumnsData.GetLists(dtTriggerMonitor, null);

            DataTable dtJobs = this.m_projectDatamanager.JobsAccessor.GetTable();
            List<JobsColumnsData> jobsLists = JobsColumnsData.GetLists(dtJobs, null);

            DataTable dtTriggerCondition = this.m_projectDatamanager.TriggerConditionsAccessor.GetTable();
            List<TriggerConditionsColumnsData> triggerConditionLists = TriggerConditionsColumnsData.GetLists(dtTriggerCondition, null);
        
            // Both joins are inner joins. A monitor row is kept only if a job row has its JobId
            // and a condition row matches both its JobId and its ConditionId. If two job rows
            // share a JobId, the monitor row comes out twice.
            foreach (var triggerMonitorJobsCondition in
                triggerMonitorLists.Join(jobsLists, mon => mon.JobId, job => job.JobId, (mon, job) => new { mon = mon, job = job }).
                        Join(triggerConditionLists, a => new { A = a.mon.JobId, B = a.mon.ConditionId }, con => new { A = con.JobId, B = con.ConditionId }, (a, con) => new { mon = a.mon, job = a.job, con = con }))
            {
                TriggerMonitorColumnsData triggerMonitor = triggerMonitorJobsCondition.mon;
                TriggerConditionsColumnsData triggerCondition = triggerMonitorJobsCondition.con;
                // Linking the job into the condition, and the condition into the monitor, lets the
                // cached monitor object carry both related rows.
                triggerCondition.JobsData = triggerMonitorJobsCondition.job;
                triggerMonitor.TriggerConditionsData = triggerCondition;

                // Add throws ArgumentException on a repeated key, for example when one monitor row
                // is joined twice.
                cache.Add(new TriggerConditionsReferenceIDInfo(triggerMonitor.JobId, triggerMonitor.ConditionId), triggerMonitor);
            }
        }
        #endregion
    }
}
