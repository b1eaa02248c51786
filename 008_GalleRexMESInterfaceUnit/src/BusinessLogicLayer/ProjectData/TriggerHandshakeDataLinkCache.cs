/*
 * Builds a cache of trigger handshake rows keyed by job ID and trigger condition ID, and answers
 * whether a tag/component pair is still referenced by any handshake row not flagged deleted.
 * CreateCache reads the handshake, job and trigger condition tables through the project data
 * manager and joins them. It attaches each matched job to its condition and each condition to its
 * handshake, then stores the handshake under a TriggerConditionsReferenceIDInfo key.
 * IsUseHandshakeComponent filters that cached data with a predicate through the base GetCacheData.
 */
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    /// <summary> 
    /// トリガーハンドシェイクのデータをキーごとにキャッシュ保存します。
    /// </summary>
    internal class TriggerHandshakeDataLinkCache : DataLinkCache
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータ管理</param>
        public TriggerHandshakeDataLinkCache(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
        }

        /// <summary>
        /// 対象の定義を使用しているかを取得
        /// </summary>
        /// <param name="tagID">タグ番号</param>
        /// <param name="componentID">コンポーネントID</param>
        /// <param name="isHandshakeData">ハンドシェイクテーブルの定義をカウントしない場合はtrue。カウントする場合はfalse</param>
        /// <returns>使用しているか</returns>
        public bool IsUseHandshakeComponent(ushort tagID, ushort componentID, bool isHandshakeData = false)
        {
            ReferenceIDInfo targetinfo = new CompornentsReferenceIDInfo(tagID, componentID);

            System.Func<ColumnsData, bool> predicate =
                columnsData =>
                {
                    List<ReferenceIDInfo> infos = columnsData.GetReferenceIDInfo();
                    // A row counts only if one of its reference IDs equals the tag/component key
                    // and it is not flagged deleted; the cast relies on the cache holding
                    // TriggerHandshakeColumnsData, which is what CreateCache stores.
                    return infos.Exists(info => info.Equals(targetinfo)) && ((TriggerHandshakeColumnsData)columnsData).IsDeletedData() == false;
                };

            // With isHandshakeData true a single match is not enough: 1 match gives false and 2
            // give true. With false, any single match gives true.
            return isHandshakeData ? 1 < GetCacheData(predicate).Count() : 0 < GetCacheData(predicate).Count();
        }

        /// <summary>
        /// データ参照情報とそれに紐付くトリガーハンドシェイクデータを作成します。
        /// </summary>
        /// <param name="cache">データ参照情報とそれに紐付くトリガーハンドシェイクデータ</param>
        protected override void CreateCache(Dictionary<ReferenceIDInfo, ColumnsData> cache)
        {
            // 子テーブル
            DataTable triggerHandshakeTable = m_projectDatamanager.TriggerHandshakeAccessor.GetTable();
            List<TriggerHandshakeColumnsData> triggerHandshakeData = TriggerHandshakeColumnsData.GetLists(triggerHandshakeTable, null);

            // 親テーブル
            DataTable jobsTable = m_projectDatamanager.JobsAccessor.GetTable();
            List<JobsColumnsData> jobsData = JobsColumnsData.GetLists(jobsTable, null);

            // 孫テーブル
            DataTable triggerConditionsTable = m_projectDatamanager.TriggerConditionsAccessor.GetTable();
            List<TriggerConditionsColumnsData> triggerConditionsData = TriggerConditionsColumnsData.GetLists(triggerConditionsTable, null);

            // Both joins are inner joins, so a handshake row with no job of the same JobId, or no
            // condition with the same JobId and ConditionId, is left out of the cache.
            var triggerHandshakes = from hnd in triggerHandshakeData
                                    join job in jobsData
                                         on hnd.JobId equals job.JobId
                                    select new { hnd, job } into ab
                                    join con in triggerConditionsData
                                         on new { JobID = ab.hnd.JobId, TriggerConditionID = ab.hnd.ConditionId }
                                     equals new { JobID = con.JobId, TriggerConditionID = con.ConditionId }
                                    select new { ab.hnd, ab.job, con };

            foreach (var linked in triggerHandshakes)
            {
                TriggerHandshakeColumnsData triggerHandshake = linked.hnd;
                TriggerConditionsColumnsData triggerCondition = linked.con;
                triggerCondition.JobsData = linked.job;
                triggerHandshake.TriggerConditionsData = triggerCondition;
                // Dictionary.Add throws if two linked rows yield keys the dictionary treats as
                // equal, for example two handshakes with the same job and condition.
                cache.Add(new TriggerConditionsReferenceIDInfo(triggerHandshake.JobId, triggerHandshake.ConditionId), triggerHandshake);
            }
        }
    }
}
