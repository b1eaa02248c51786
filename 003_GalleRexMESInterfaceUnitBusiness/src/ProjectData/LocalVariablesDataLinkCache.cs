/*
 * Looks up local variable rows by their ID through a cache built by the DataLinkCache base class.
 * CreateCache fills the dictionary from the whole local-variables table, with one entry per row
 * keyed by local variable ID. GetDataTypeCode asks the base for the cached row with a matching key
 * and returns its data type code.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// ローカル変数の参照データを保持するクラス
    /// </summary>
    internal class LocalVariablesDataLinkCache : DataLinkCache
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータマネージャーへの参照</param>
        public LocalVariablesDataLinkCache(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
        }


        /// <summary>
        /// データ種別コードを取得する
        /// </summary>
        /// <param name="localVariableID">ローカル変数ID</param>
        /// <returns>参照データリストから検索したデータ種別コード</returns>
        public UInt16 GetDataTypeCode(UInt16 localVariableID)
        {
            // The cached value is cast to LocalVariablesColumnsData, which CreateCache is the
            // place that stores.
            LocalVariablesColumnsData data = (LocalVariablesColumnsData)GetCacheData(new LocalVariablesReferenceIDInfo(localVariableID));

            return data.DataTypeCode;
        }

        /// <summary>
        /// 参照データをキャッシュするためのDictionaryを作成する
        /// </summary>
        /// <param name="cache">キャッシュに格納するDictionary</param>
        protected override void CreateCache(Dictionary<ReferenceIDInfo, ColumnsData> cache)
        {
            // The whole table is read in one go and every row is cached, whatever its content.
            DataTable table = m_projectDatamanager.LocalVariablesAccessor.GetTable();
            List<LocalVariablesColumnsData> colomns = LocalVariablesColumnsData.GetLists(table);
            foreach (LocalVariablesColumnsData column in colomns)
            {
                // Dictionary.Add throws on a key already present, so two rows giving equal keys
                // would stop the cache build.
                cache.Add(new LocalVariablesReferenceIDInfo(column.LocalVariableId), column);
            }
        }
    }
}
