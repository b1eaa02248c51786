/*
 * Keeps Compornents rows in memory, keyed by the pair of device tag ID and component ID, and
 * answers data-type and control-CPU queries from them. CreateCache reads the whole table through
 * the project data manager and adds one entry per row. Each query builds a
 * CompornentsReferenceIDInfo from the same pair, fetches the row through the base GetCacheData and
 * casts it back to CompornentsColumnsData.
 */
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// データ間で関連する部品情報用データの、キャッシュを扱うクラスです。
    /// </summary>
    /// <remarks>データ間で関連する部品情報用データの、キャッシュを扱うクラスです。<br />
    /// データベースより、データ間で関連する部品情報用データをDictionary形式にキャッシュし<br />
    /// 副作用防止のため、getter部分は変更不可能なクラスで囲い込みを行い渡す。</remarks>
    class CompornentsDataLinkCache : DataLinkCache
    {
        /// <summary>
        /// データ間で関連する部品情報用データの、キャッシュを扱うクラスです。
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータ操作のマネージャクラス</param>
        public CompornentsDataLinkCache(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
        }

        /// <summary>
        /// 部品のデータタイプを取得する
        /// </summary>
        /// <param name="deviceTagID">取得対象のデバイスID</param>
        /// <param name="componentID">取得対象の部品ID</param>
        /// <returns>部品のデータタイプコード</returns>
        public ushort GetDataTypeCode(ushort deviceTagID, ushort componentID)
        {
            // The key must be built from the same two IDs, in the same order, that CreateCache
            // uses, or the lookup will not match the cached row.
            CompornentsColumnsData data =
                (CompornentsColumnsData)GetCacheData(new CompornentsReferenceIDInfo(deviceTagID, componentID));

            return data.DataTypeCode;
        }

        /// <summary>
        /// この部品が制御CPUの高速アクセスかどうかを判定させる
        /// </summary>
        /// <param name="deviceTagID">取得対象のデバイスID</param>
        /// <param name="componentID">取得対象の部品ID</param>
        /// <returns>true false</returns>
        public bool IsControlCpu(ushort deviceTagID, ushort componentID)
        {
            // Both conditions must hold. A control CPU component whose TopAddress is not
            // high-speed gives false, and so does a high-speed address on a component that is not
            // a control CPU.
            CompornentsColumnsData data =
                (CompornentsColumnsData)GetCacheData(new CompornentsReferenceIDInfo(deviceTagID, componentID));

            //制御CPUで高速のものだけを判定する
            return ( data.IsControlCpu() && CompornentsAnalyzer.IsDeviceHighSpeedAccess(data.TopAddress));
        }

        /// <summary>
        /// プロジェクトデータのCompornentsテーブルの情報を保存している
        /// キャッシュを作成する
        /// </summary>
        /// <param name="cache">キャッシュしているデータの集合</param>
        protected override void CreateCache(Dictionary<ReferenceIDInfo, ColumnsData> cache)
        {
            //CompornentsテーブルのデータをDataTableで取得する
            DataTable dataTable = m_projectDatamanager.CompornentsAccessor.GetTable();

            //全てのデータをDictionaryにキャッシュする
            List<CompornentsColumnsData> columnDatas = CompornentsColumnsData.GetLists(dataTable);
            foreach (var columnData in columnDatas)
            {
                // Two rows with the same tag ID and component ID would make Dictionary.Add throw
                // ArgumentException, so each pair is expected to occur once in the table.
                cache.Add(new CompornentsReferenceIDInfo(columnData.TagId, columnData.ComponentId), columnData);
            }
        }
    }
}
