/*
 * Fills the base cache with trigger monitor records joined to their job and trigger condition, and
 * answers whether a job has a usable trigger access type code. CreateCache loads three tables
 * through the project data manager and links each monitor to its condition and each condition to
 * its job. It keys each entry by job ID and condition ID. IsValidTriggerAccessTypeCode then
 * filters the cached entries through the base GetCacheData and reports true when at least one
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.DataBaseAccessLayer.ProjectDataDataBase;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// DataLinkCacheの派生クラス
    /// </summary>
    internal class TriggerMonitorDataLinkCache : DataLinkCache
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">ProjectDataManager</param>
        public TriggerMonitorDataLinkCache(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
        }

        /// <summary>
        /// キャッシュ内にあるトリガー演算式アクセス種別コードが有効であるかを調べます
        /// </summary>
        /// <param name="jobID">JOB_ID</param>
        /// <returns>キャッシュ内にあるトリガー演算式アクセス種別コードが有効であるか</returns>
        public bool IsValidTriggerAccessTypeCode(ushort jobID)
        {
            // キャッシュを指定条件で絞り込む
            Func<ColumnsData, bool> cachePredicate = (columnsData) =>
            {
                // キャッシュからの抽出条件とマージする
                TriggerMonitorColumnsData cachedataToTriggerMonitorColumnsData = (TriggerMonitorColumnsData)columnsData;

                // Every cached value is a TriggerMonitorColumnsData, since CreateCache adds
                // nothing else; the tests run left to right and stop at the first false.
                return (jobID == cachedataToTriggerMonitorColumnsData.JobId)// ジョブID
                    && (!cachedataToTriggerMonitorColumnsData.IsDeletedData())// 削除データではない
                    && cachedataToTriggerMonitorColumnsData.IsValidData()// 有効なデータ
                    && cachedataToTriggerMonitorColumnsData.IsValidTriggerAccessTypeCode();// 有効なアクセス種別
            };

            // キャッシュデータを取得
            return 0 < GetCacheData(cachePredicate).Count();
        }

        /// <summary>
        /// キャッシュ生成処理
        /// </summary>
        /// <param name="cache">ディクショナリ</param>
        protected override void CreateCache(Dictionary<ReferenceIDInfo, ColumnsData> cache)
        {
            DataTable triggerMonitorTable = this.m_projectDatamanager.TriggerMonitorAccessor.GetTable();
            List<TriggerMonitorColumnsData> triggerMonitorDataList = TriggerMonitorColumnsData.GetLists(triggerMonitorTable, null);
            DataTable jobsTable = this.m_projectDatamanager.JobsAccessor.GetTable();
            List<JobsColumnsData> jobsDataList = JobsColumnsData.GetLists(jobsTable, null);
            DataTable triggerConditionsTable = this.m_projectDatamanager.TriggerConditionsAccessor.GetTable();
            // The joins below are inner joins: a monitor with no job of the same JobId, or no
            // condition with the same JobId and ConditionId pair, is left out of the cache, and a
            // monitor matching two jobs yields two results.
            List<TriggerConditionsColumnsData> triggerConditionsDataList = TriggerConditionsColumnsData.GetLists(triggerConditionsTable, null);

            // JOBSテーブル、TRIGGER_MONITORテーブル、TRIGGER_CONDITIONSテーブルを結合する
            var result = triggerMonitorDataList.Join(jobsDataList, mon => mon.JobId, job => job.JobId, (mon, job) => new { mon, job })
                .Join(triggerConditionsDataList, a => new { a.mon.JobId, a.mon.ConditionId }, con => new { con.JobId, con.ConditionId }, (a, con) => new { a.mon, a.job, con });

            // TRIGGER_MONITORリストにTRIGGER_CONDITIONリストを関連づける
            foreach (var list in result)
            {
                TriggerMonitorColumnsData triggerMonitor = list.mon;
                TriggerConditionsColumnsData triggerConditions = list.con;
                
                // Linking the job to the condition and the condition to the monitor lets a cached
                // monitor reach both without another lookup.
                triggerConditions.JobsData = list.job;
                triggerMonitor.TriggerConditionsData = triggerConditions;
                // Dictionary.Add throws ArgumentException when the cache already holds an equal
                // key, so each JobId and ConditionId pair must yield only one joined result.
                cache.Add(new TriggerConditionsReferenceIDInfo(triggerMonitor.JobId, triggerMonitor.ConditionId), triggerMonitor);
            }
        }
    }
}
