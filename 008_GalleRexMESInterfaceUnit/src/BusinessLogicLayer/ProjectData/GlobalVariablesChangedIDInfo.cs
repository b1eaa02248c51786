/*
 * Keeps pairs of old and new global-variable IDs on top of ChangedIDInfo. Each ushort is wrapped
 * in a GlobalVariablesReferenceIDInfo before it reaches the base Add or Search. GetNewID stores
 * the matched new ID in NewGlobalVariableID, so callers must call GetNewID and get true before
 * they read that property.
 */
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
	class GlobalVariablesChangedIDInfo : ChangedIDInfo
	{
        /// <summary>
        /// 変更後のグローバル変数IDを取得する
        /// </summary>
        private ushort m_newGlobalVariableID;
        /// <summary>
        /// Holds the result of the last successful GetNewID. A failed lookup leaves it unchanged,
        /// which is 0 before any match.
        /// </summary>
        public ushort NewGlobalVariableID
        {
            get { return m_newGlobalVariableID; }
        }
		#region - Function -
        /// <summary>
        /// 変更用IDを追加する
        /// </summary>
        /// <param name="nowGlobalVariableID"></param>
        /// <param name="newGlobalVariableID"></param>
        public void Add(ushort nowGlobalVariableID, ushort newGlobalVariableID) 
        {
			Add(new GlobalVariablesReferenceIDInfo(nowGlobalVariableID), new GlobalVariablesReferenceIDInfo(newGlobalVariableID));
		}
		#endregion
		#region - Value -
        /// <summary>
        /// 指定したグローバル変数IDに対応する新IDを取得する
        /// </summary>
        /// <param name="globalVariableID"></param>
        /// <returns></returns>
        public bool GetNewID(ushort globalVariableID)
        {
            GlobalVariablesReferenceIDInfo searchData = new GlobalVariablesReferenceIDInfo(globalVariableID);
            bool result = Search(searchData);
            if (result)
            {
				// The cast throws InvalidCastException if the matched new entry is not a
				// GlobalVariablesReferenceIDInfo, as it is when the pair was added through Add
				// above.
				m_newGlobalVariableID = ((GlobalVariablesReferenceIDInfo)NewID).GlobalVariableID;
            }
            return result;
        }

		/// <summary>
		/// Returns the first entry of this exact type or a subtype, or null when the list has none
		/// or is empty. A null list throws when the foreach starts.
		/// </summary>
		public static GlobalVariablesChangedIDInfo GetGlobalVariablesChangedIDInfo(List<ChangedIDInfo> infos)
		{
			GlobalVariablesChangedIDInfo ret = null;
			foreach (ChangedIDInfo info in infos)
			{
				if (info is GlobalVariablesChangedIDInfo)
				{
					ret = (GlobalVariablesChangedIDInfo)info;
					break;
				}
			}
			return ret;
		}
		#endregion
	}	
}
