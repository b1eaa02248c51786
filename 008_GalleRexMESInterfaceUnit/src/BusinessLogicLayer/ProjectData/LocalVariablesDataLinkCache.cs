/*
 * Maps each local variable ID to its LCL_VAR row wrapper. CreateCache fills the base
 * DataLinkCache's dictionary from the table read through the manager's accessor, and
 * ProjectDataManager invalidates the cache after LCL_VAR inserts or deletes.
 */
using System;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
	/// <summary>
	/// ローカル変数情報参照キャッシュ
	/// </summary>
    class LocalVariablesDataLinkCache : DataLinkCache
    {
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LocalVariablesDataLinkCache(ProjectDataManager projectDataManager)
			: base(projectDataManager)
		{
		}

		/// <summary>
		/// ローカル変数IDを指定して、データ種別コードの取得
		/// </summary>
		/// <param name="localVariableID">ローカル変数ID</param>
		/// <returns>データ種別コード</returns>
		public UInt16 GetDataTypeCode( UInt16 localVariableID )
		{
			// The cast holds because CreateCache stores only LocalVariablesColumnsData values.
			LocalVariablesColumnsData lcolumnsdata = (LocalVariablesColumnsData)GetCacheData(new LocalVariablesReferenceIDInfo(localVariableID));
			return lcolumnsdata.DataTypeCode;
		}
		/// <summary>
		/// キャッシュ作成
		/// </summary>
		/// <param name="cache"></param>
		protected override void CreateCache( Dictionary<ReferenceIDInfo, ColumnsData> cache )
	    {
			System.Data.DataTable dt = m_projectDatamanager.LocalVariablesAccessor.GetTable();
			List<LocalVariablesColumnsData> lists = LocalVariablesColumnsData.GetLists(dt);
			foreach (LocalVariablesColumnsData columnsData in lists)
			{
				// Dictionary.Add throws if two rows produce keys that the key type treats as
				// equal.
				cache.Add(new LocalVariablesReferenceIDInfo(columnsData.LocalVariableId), columnsData);
			}
	    }
    }
}
