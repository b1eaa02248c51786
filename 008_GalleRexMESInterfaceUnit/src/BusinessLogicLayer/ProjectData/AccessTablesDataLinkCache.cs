/*
 * Keeps AccessTables rows in memory, keyed by table ID, and answers table-type lookups from them.
 * CreateCache reads the whole AccessTables table through the project data manager and adds one
 * dictionary entry per row. GetTableTypeCode builds the same kind of key, reads the row back
 * through the base GetCacheData and casts it.
 */
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// データ間で関連するアクセスデータテーブル情報用データの、キャッシュを扱うクラスです。
    /// </summary>
    /// <remarks>データ間で関連するアクセスデータテーブル情報用データの、キャッシュを扱うクラスです。<br />
    /// データベースより、データ間で関連するアクセスデータテーブル情報用データをDictionary形式にキャッシュし<br />
    /// 副作用防止のため、getter部分は変更不可能なクラスで囲い込みを行い渡す。</remarks>
    class AccessTablesDatalinkCache : DataLinkCache
    {
        /// <summary>
        /// データ間で関連するアクセスデータテーブル情報用データの、キャッシュを扱うクラスです。
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータ操作のマネージャクラス</param>
        public AccessTablesDatalinkCache(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
        }

        /// <summary>
        /// テーブル種別を取得する
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <returns>テーブル種別</returns>
        public ushort GetTableTypeCode(ushort tableID)
        {
            // The cast assumes the entry under an AccessTablesReferenceIDInfo key is an
            // AccessTablesColumnsData, which holds for every entry CreateCache adds.
            AccessTablesColumnsData data =
                (AccessTablesColumnsData)GetCacheData(new AccessTablesReferenceIDInfo(tableID));

            return data.TableTypeCode;
        }

        /// <summary>
        /// プロジェクトデータのAccessTablesテーブルの情報を保存している
        /// キャッシュを作成する
        /// </summary>
        /// <param name="cache">キャッシュしているデータの集合</param>
        protected override void CreateCache(Dictionary<ReferenceIDInfo, ColumnsData> cache)
        {
            //AccessTablesテーブルのデータをDataTableで取得する
            DataTable dataTable = m_projectDatamanager.AccessTablesAccessor.GetTable();

            //全てのデータをDictionaryにキャッシュする
            List<AccessTablesColumnsData> columnDatas = AccessTablesColumnsData.GetLists(dataTable, null);
            foreach (var columnData in columnDatas)
            {
                // Dictionary.Add throws ArgumentException if two rows give keys the dictionary
                // treats as equal, so table IDs in AccessTables are expected to be distinct.
                cache.Add(new AccessTablesReferenceIDInfo(columnData.TableId), columnData);
            }
        }
    }
}
