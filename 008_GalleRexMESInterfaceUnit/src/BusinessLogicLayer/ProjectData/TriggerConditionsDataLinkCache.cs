/*
 * Caches TRG_CND rows keyed by job ID and condition ID, and answers whether a job has any
 * undeleted trigger condition with a valid access type code. CreateCache fills the base
 * DataLinkCache's dictionary through the manager's TriggerConditionsAccessor. ProjectDataManager
 * invalidates it after TRG_CND or JOB inserts and deletes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
	/// <summary>
	/// トリガ条件情報キャッシュ
	/// </summary>
	class TriggerConditionsDataLinkCache : DataLinkCache
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TriggerConditionsDataLinkCache(ProjectDataManager projectDataManager)
			: base(projectDataManager)
		{
		}

		/// <summary>
		/// ジョブIDから指定されたIDの有効な制御データアクセスタイトリ種類コードの存在チェック
		/// </summary>
		/// <param name="jobID"></param>
		/// <returns>true:あり, false:なし</returns>
		public bool IsValidTriggerAccessTypeCode(UInt16 jobID)
		{
			// A condition counts only if it belongs to jobID, its DeleteFlg equals NotDelete, and
			// its own IsValidTriggerAccessTypeCode is true. The && chain stops at the first test
			// that fails.
			Func<ColumnsData, bool> conditionFunc = columnsData =>
			{
				TriggerConditionsColumnsData triggerConditionsColumnsData = (TriggerConditionsColumnsData)columnsData;
				return (jobID == triggerConditionsColumnsData.JobId)
				 && (triggerConditionsColumnsData.DeleteFlg == (UInt16)ConstantManagement_MGR.DBDeleteFlgStatuse.NotDelete)
				 && (triggerConditionsColumnsData.IsValidTriggerAccessTypeCode());
			};
			// True as soon as at least one cached condition passes. A job with no rows, or with
			// only deleted rows, gives false.
			return (0 < GetCacheData(conditionFunc).Count());
		}

		/// <summary>
		/// キャッシュ作成
		/// </summary>
		/// <param name="cache"></param>
		protected override void CreateCache( Dictionary<ReferenceIDInfo, ColumnsData> cache )
	    {
			System.Data.DataTable dt = m_projectDatamanager.TriggerConditionsAccessor.GetTable();
			List<TriggerConditionsColumnsData> lists = TriggerConditionsColumnsData.GetLists(dt, null);
			foreach (TriggerConditionsColumnsData columnsData in lists)
			{
				// Keys use CompornentsReferenceIDInfo built from the job and condition IDs;
				// Dictionary.Add throws if two rows produce keys it treats as equal.
				cache.Add(new CompornentsReferenceIDInfo(columnsData.JobId, columnsData.ConditionId), columnsData);
			}
	    }
	}
}
