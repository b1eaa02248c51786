/*
 * Caches column data rows in three nested levels (job ID, then table name, then reference ID), so
 * a row can be found by any reference ID it reports. DataCreate files each row under every
 * ReferenceIDInfo returned by its GetReferenceIDInfo, creating the job and table levels on first
 * use. The GetDataSerch overloads narrow from all jobs to one job to one table and concatenate the
 * matches. GetCachesColumnsData and GetCachesReferenceIDInfo flatten a job or a table back into
 * lists. Clear drops everything, while DataClear empties one table but keeps its entry, and every
 * query returns a new list.
 */
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// プロジェクトのデータビュー用テーブル
    /// </summary> 
    internal class ProjectDataView
    {
        /// <summary>
        /// Job ID to table name to reference ID to the rows filed under that ID; a row with several
        /// reference IDs sits in several of the innermost lists.
        /// </summary>
        private Dictionary<decimal, Dictionary<string, Dictionary<ReferenceIDInfo, List<ColumnsData>>>> m_AllkeyCaches = new Dictionary<decimal, Dictionary<string, Dictionary<ReferenceIDInfo, List<ColumnsData>>>>();
       
        /// <summary>
        /// コンストラクター
        /// </summary>
        public ProjectDataView()
        {
        }

        /// <summary>
        /// キャッシュデータをクリアーする
        /// </summary>
        public void Clear()
        {
            m_AllkeyCaches.Clear();
        }

        /// <summary>
        /// Empties the reference map of one job and table but leaves the table key in place, so
        /// later lookups on that table find it and return nothing instead of throwing; an unknown
        /// job or table is ignored.
        /// </summary>
        public void DataClear(decimal jobID, string tableName)
        {
            if (m_AllkeyCaches.ContainsKey(jobID) && m_AllkeyCaches[jobID].ContainsKey(tableName))
            {
                m_AllkeyCaches[jobID][tableName].Clear();
            }
        }

        /// <summary>
        /// キャッシュデータを生成する
        /// </summary>
        /// <param name="jobID">ジョブID</param> 
        /// <param name="tableName">テーブル名</param> 
        /// <param name="columnsDatas">カラムデータ</param> 
        public void DataCreate(decimal jobID, string tableName, List<ColumnsData> columnsDatas)
        {
            // The job and table levels are created lazily, so repeated calls for the same job and
            // table add to the existing map instead of replacing it.
            if (!m_AllkeyCaches.ContainsKey(jobID))
            {
                m_AllkeyCaches.Add(jobID, new Dictionary<string, Dictionary<ReferenceIDInfo, List<ColumnsData>>>());
            }

            if (!m_AllkeyCaches[jobID].ContainsKey(tableName))
            {
                m_AllkeyCaches[jobID].Add(tableName, new Dictionary<ReferenceIDInfo, List<ColumnsData>>());
            }

            Dictionary<ReferenceIDInfo, List<ColumnsData>> cache = m_AllkeyCaches[jobID][tableName];

            // Rows are appended with no duplicate check: passing the same row in two calls makes
            // it appear twice in each of its lists.
            foreach (ColumnsData columnsData in columnsDatas)
            {
                var caches = columnsData.GetReferenceIDInfo();
                // Example: a row whose GetReferenceIDInfo yields IDs A and B is added to cache[A]
                // and cache[B], so flattening the table later returns it twice.
                foreach (var c in caches)
                {
                    if (cache.ContainsKey(c))
                    {
                        cache[c].Add(columnsData);
                    }
                    else
                    {
                        cache.Add(c, new List<ColumnsData>());
                        cache[c].Add(columnsData);
                    }
                }
            }

            m_AllkeyCaches[jobID][tableName] = cache;
        }

        /// <summary>
        /// キャッシュデータを参照ＩＤで検索する
        /// </summary>
        /// <param name="referenceID">参照ID</param> 
        /// <returns>対象のカラムデータのリスト</returns>
        public List<ColumnsData> GetDataSerch(ReferenceIDInfo referenceID)
        {
            List<ColumnsData> columnsDatas = new List<ColumnsData>();

            // Only jobs that are already cached are visited, so the jobID overload never meets a
            // missing job key from here.
            foreach(decimal jobID in m_AllkeyCaches.Keys)
            {
                columnsDatas.AddRange(GetDataSerch(referenceID, jobID));
            }

            return columnsDatas;
        }

        /// <summary>
        /// キャッシュデータを参照ＩＤで検索する
        /// </summary>
        /// <param name="referenceID">参照ID</param> 
        /// <param name="jobID">ジョブID</param> 
        /// <returns>対象のカラムデータのリスト</returns>
        public List<ColumnsData> GetDataSerch(ReferenceIDInfo referenceID, decimal jobID)
        {
            List<ColumnsData> columnsDatas = new List<ColumnsData>();
            // Precondition: jobID must be cached, or the indexer throws KeyNotFoundException;
            // GetCachesColumnsData returns an empty list in that case instead.
            Dictionary<string, Dictionary<ReferenceIDInfo, List<ColumnsData>>> cache = m_AllkeyCaches[jobID];

            foreach (string tableName in cache.Keys)
            {
                columnsDatas.AddRange(GetDataSerch(referenceID, jobID, tableName));
            }

            return columnsDatas;
        }

        /// <summary>
        /// キャッシュデータを参照ＩＤで検索する
        /// </summary>
        /// <param name="referenceID">参照ID</param> 
        /// <param name="jobID">ジョブID</param> 
        /// <param name="tableName">テーブル名</param> 
        /// <returns>対象のカラムデータのリスト</returns>
        public List<ColumnsData> GetDataSerch(ReferenceIDInfo referenceID, decimal jobID, string tableName)
        {
            List<ColumnsData> columnsDatas = new List<ColumnsData>();

            // Both jobID and tableName must exist, or the indexer throws; a referenceID that is
            // not cached just yields an empty list.
            Dictionary<ReferenceIDInfo, List<ColumnsData>> cache = m_AllkeyCaches[jobID][tableName];
            if (cache.ContainsKey(referenceID))
            {
                columnsDatas.AddRange(cache[referenceID]);
            }
            
            return columnsDatas;
        }

        /// <summary>
        /// キャッシュデータをジョブＩＤで取得する
        /// </summary>
        /// <param name="jobID">ジョブID</param> 
        /// <returns>対象のカラムデータのリスト</returns>
        public List<ColumnsData> GetCachesColumnsData(decimal jobID)
        {
            List<ColumnsData> columnsDatas = new List<ColumnsData>();

            // An uncached job gives an empty list rather than an exception.
            if (! m_AllkeyCaches.ContainsKey(jobID) )
            {
                return columnsDatas;
            }
            Dictionary<string, Dictionary<ReferenceIDInfo, List<ColumnsData>>> cache = m_AllkeyCaches[jobID];

            foreach (string tableName in m_AllkeyCaches[jobID].Keys)
            {
                columnsDatas.AddRange(GetCachesColumnsData(jobID, tableName));
            }
            return columnsDatas;
        }

        /// <summary>
        /// キャッシュデータをジョブＩＤ,テーブル名で取得する
        /// </summary>
        /// <param name="jobID">ジョブID</param> 
        /// <param name="tableName">テーブル名</param> 
        /// <returns>対象のカラムデータのリスト</returns>
        public List<ColumnsData> GetCachesColumnsData(decimal jobID,string tableName)
        {
            List<ColumnsData> columnsDatas = new List<ColumnsData>();
            if (!m_AllkeyCaches.ContainsKey(jobID) || !m_AllkeyCaches[jobID].ContainsKey(tableName))
            {
                return columnsDatas;
            }

            Dictionary<ReferenceIDInfo, List<ColumnsData>> cache = m_AllkeyCaches[jobID][tableName];

            // Concatenates every reference ID's list, so a row filed under two IDs is returned
            // twice.
            foreach (List<ColumnsData> columns in cache.Values)
            {
                columnsDatas.AddRange(columns);
            }

            return columnsDatas;
        }

        /// <summary>
        /// キャッシュデータ中の参照ＩＤをジョブＩＤで取得する
        /// </summary>
        /// <param name="jobID">ジョブID</param> 
        /// <returns>対象の参照ＩＤ情報のリスト</returns>
        public List<ReferenceIDInfo> GetCachesReferenceIDInfo(decimal jobID)
        {
            List<ReferenceIDInfo> referenceIDInfos = new List<ReferenceIDInfo>();
            // Throws KeyNotFoundException for an uncached jobID. IDs are gathered table by table,
            // so an ID used in two tables of the job appears twice in the result.
            Dictionary<string, Dictionary<ReferenceIDInfo, List<ColumnsData>>> cache = m_AllkeyCaches[jobID];

            foreach (string tableName in cache.Keys)
            {
                Dictionary<ReferenceIDInfo, List<ColumnsData>> cacheRe = m_AllkeyCaches[jobID][tableName];
                foreach (ReferenceIDInfo r in cacheRe.Keys)
                {
                    referenceIDInfos.Add(r);
                }
            }
            return referenceIDInfos;
        }
    }
}
