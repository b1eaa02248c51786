/*
 * Serves system-variable data type codes from a cache that the DataLinkCache base fills by calling
 * CreateCache. CreateCache wraps every row of the system-variable table and stores each wrapper
 * under a SystemVariablesReferenceIDInfo key built from its ID. GetDataTypeCode builds the same
 * kind of key to look a variable up.
 */
using System.Collections.Generic;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// システム変数 データリンクキャッシュクラス
    /// </summary>
    internal class SystemVariablesDataLinkCache : DataLinkCache
    {
        /// <summary>
        /// システム変数 データリンクキャッシュのコンストラクタ
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータ管理クラスのインスタンス</param>
        public SystemVariablesDataLinkCache(ProjectDataManager projectDataManager)
            :base(projectDataManager)
        {
        }

        /// <summary>
        /// システム変数のデータ型区分を取得
        /// </summary>
        /// <param name="systemVariableID">システム変数ID</param>
        /// <returns>データ型区分</returns>
        public ushort GetDataTypeCode(ushort systemVariableID)
        {
            // The cached value is cast to SystemVariablesColumnsData, which CreateCache stores
            // under these keys.
            var systemVariablesColumnsData = (SystemVariablesColumnsData)GetCacheData(new SystemVariablesReferenceIDInfo(systemVariableID));
            return systemVariablesColumnsData.DataTypeCode;
        }

        /// <summary>
        /// システム変数をキャッシュ
        /// </summary>
        /// <param name="cache">キャッシュデータ</param>
        protected override void CreateCache(Dictionary<ReferenceIDInfo, ColumnsData> cache)
        {
            DataTable dt = m_projectDatamanager.SystemVariableAccessor.GetTable();
            List<SystemVariablesColumnsData> systemVariableColumnsData = SystemVariablesColumnsData.GetLists(dt);

            foreach (SystemVariablesColumnsData data in systemVariableColumnsData)
            {
                // Dictionary.Add throws if an equal key is already present, so two rows whose keys
                // compare equal would stop the cache build.
                cache.Add(new SystemVariablesReferenceIDInfo(data.SystemVariableId), data);
            }
        }
    }

}
