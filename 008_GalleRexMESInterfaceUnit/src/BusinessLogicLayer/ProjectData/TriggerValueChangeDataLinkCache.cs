/*
 * Builds and queries a cache of trigger value-change records, each linked to its job and trigger
 * condition and keyed by job ID and condition ID. CreateCache, an override of DataLinkCache, fills
 * the dictionary it is given by joining three tables read from the project data manager's
 * accessors. IsValidTriggerAccessTypeCode passes a predicate to the base class's GetCacheData and
 * checks whether anything matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    //設定値変更データキャッシュ
    internal class TriggerValueChangeDataLinkCache : DataLinkCache
    {
        public TriggerValueChangeDataLinkCache(ProjectDataManager projectDataManager)
        : base(projectDataManager)
        {
        }

        public bool IsValidTriggerAccessTypeCode(ushort jobID)
        {
            // A record counts only if it belongs to jobID, is not deleted, is valid and has a
            // valid trigger access type code; the cast relies on the cache holding
            // TriggerValueChangeColumnsData, as CreateCache stores.
            Func<ColumnsData, bool> existsRecord = (columnsData) =>
            {
                TriggerValueChangeColumnsData chg = (TriggerValueChangeColumnsData)columnsData;
                return (jobID == chg.JobId)
                    && (!chg.IsDeletedData())
                    && (chg.IsValidData())
                    && (chg.IsValidTriggerAccessTypeCode());
            };

            // True when at least one cached record passes the predicate.
            return ((0 < GetCacheData(existsRecord).Count()));
        }

        protected override void CreateCache(Dictionary<ReferenceIDInfo, ColumnsData> cache)
        {
            //設定値変更データ、ジョブデータ、トリガ条件データを紐づけてキャッシュする。(JobIDとConditionIDを参照キーとする。)

            DataTable chgTable = m_projectDatamanager.TriggerValueChangeAccessor.GetTable();
            List<TriggerValueChangeColumnsData> chgs = TriggerValueChangeColumnsData.GetLists(chgTable, null);

            DataTable jobsTable = m_projectDatamanager.JobsAccessor.GetTable();
            List<JobsColumnsData> jobs = JobsColumnsData.GetLists(jobsTable, null);

            DataTable conTable = m_projectDatamanager.TriggerConditionsAccessor.GetTable();
            List<TriggerConditionsColumnsData> cons = TriggerConditionsColumnsData.GetLists(conTable, null);

            // Inner joins: a change row with no job of the same JobId, or no condition with the
            // same JobId and ConditionId, is left out of the cache. The anonymous-type keys
            // compare both members by value, so a change with JobId 1 and ConditionId 2 pairs only
            // with condition (1, 2).
            var varueChangeList =
                chgs.Join(jobs, chg => chg.JobId, job => job.JobId, (chg, job) =>
                    new
                    {
                        chg = chg,
                        job = job
                    }
                ).Join(cons, a => new { a.chg.JobId, a.chg.ConditionId },
                        con => new { con.JobId, con.ConditionId },
                        (a, con) =>
                        new
                        {
                            chg = a.chg,
                            job = a.job,
                            con = con
                        }
                );

            foreach (var item in varueChangeList)
            {
                TriggerValueChangeColumnsData chgColumnsData = item.chg;
                TriggerConditionsColumnsData conColumnsData = item.con;
                // Links the condition to its job and the change to its condition, so a cached
                // change leads to both.
                conColumnsData.JobsData = item.job;
                chgColumnsData.TriggerConditionsData = conColumnsData;
                // Dictionary.Add throws ArgumentException if two joined entries yield equal keys.
                cache.Add(new TriggerConditionsReferenceIDInfo(chgColumnsData.JobId, chgColumnsData.ConditionId), chgColumnsData);
            }
        }
    }
}
