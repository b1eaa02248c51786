/*
 * Caches global variable rows keyed by variable ID so their data type codes can be read without
 * scanning the table. CreateCache fills the base class's dictionary from the table returned by
 * GlobalVariablesAccessor. GetDataTypeCode then looks an entry up with a key of the same kind.
 */
using System.Collections.Generic;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// グローバル変数データリンクキャッシュ
    /// グローバル変数のデータリンク情報をキャッシュするためのクラスです。
    /// </summary>
    internal class GlobalVariablesDataLinkCache : DataLinkCache
    {
        #region コンストラクタ
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータ管理のインスタンス</param>
        public GlobalVariablesDataLinkCache(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// データ型コードの取得
        /// </summary>
        /// <param name="globalVariableID">グローバル変数ID</param>
        /// <returns>データ型コード</returns>
        public ushort GetDataTypeCode(ushort globalVariableID)
        {
            // The key is rebuilt from the ID as a GlobalVariablesReferenceIDInfo, matching how
            // CreateCache stores entries. The cached value is cast back to its concrete type.
            GlobalVariablesColumnsData globalVariables =
                (GlobalVariablesColumnsData)GetCacheData(new GlobalVariablesReferenceIDInfo(globalVariableID));
            return globalVariables.DataTypeCode;
        }

        #endregion

        #region protectedメソッド

        /// <summary>
        /// グローバル変数テーブルのデータリンク情報をキャッシュする
        /// </summary>
        /// <param name="cache">キャッシュ</param>
        protected override void CreateCache(Dictionary<ReferenceIDInfo, ColumnsData> cache)
        {
            DataTable file = m_projectDatamanager.GlobalVariablesAccessor.GetTable();
            List<GlobalVariablesColumnsData> globalVariablesList = GlobalVariablesColumnsData.GetLists(file);
            foreach (GlobalVariablesColumnsData globalVariables in globalVariablesList)
            {
                // Variable IDs that produce equal keys make Dictionary.Add throw, which stops the
                // cache build.
                cache.Add(new GlobalVariablesReferenceIDInfo(globalVariables.GlobalVariableId), globalVariables);
            }
        }

        #endregion
    }
}
